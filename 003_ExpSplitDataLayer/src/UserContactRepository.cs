using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using System.Linq.Dynamic.Core;

namespace ExpSplit.DataLayer.Repositories
{
    public partial class UserContactRepository : IUserContactRepository
    {
        public async Task<List<UserContactPaymentListDto>> GetUserContactWithPendingPaymentAsync(int userId, int createdBy, RequestParameters requestParameters)
        {
            var userGetExpenses = dbContext.Set<Expense>()
                .Where(i => i.CreatedBy == userId)
                .Select(i => new ExpenseWillGetOverviewDto
                {
                    UserContactId = i.UserContactId,
                    Multiplier = i.Multiplier,
                    OwedAmount = i.OwedAmount,
                    SettlementedAmount = i.SettlementedAmount
                })
                .AsEnumerable()
                .GroupBy(x => x.UserContactId)
                .Select(p =>
            {
                return new ExpenseWillGetOverviewDto
                {
                    UserContactId = p.Key,
                    OwedAmount = p.Sum(x => x.Multiplier * x.OwedAmount),
                    SettlementedAmount = p.Sum(x => x.Multiplier * x.SettlementedAmount)
                };
            });

            var userPayExpenses = dbContext.Set<ExpenseUserContact>()
                .Include(i => i.Expense)
                .Where(i => i.UserId == userId)
                .AsEnumerable()
                .GroupBy(keySelector: i => i.Expense.UserContactId, resultSelector: (p, result) =>
            {
                return new ExpenseWillGetOverviewDto
                {
                    UserContactId = p,
                    OwedAmount = result.Sum(x => x.Expense.Multiplier * x.OwedAmount),
                    SettlementedAmount = result.Sum(x => x.Expense.Multiplier * x.SettlementedAmount)
                };
            });
            var userLendWillGet = dbContext.Set<Lend>()
                .Where(i => i.LendById == userId)
                .Select(i => new LendWillPayOverviewDto
                {
                    UserContactId = i.UserContactId,
                    Amount = i.Amount,
                    SettledAmount = i.SettledAmount
                })
                .AsEnumerable()
                .GroupBy(x => x.UserContactId)
                .Select(l =>
            {
                return new LendWillPayOverviewDto
                {
                    UserContactId = l.Key,
                    Amount = l.Sum(x => x.Amount),
                    SettledAmount = l.Sum(x => x.SettledAmount)
                };
            });
            var userLendWillPay = dbContext.Set<Lend>()
               .Where(i => i.LendToId == userId)
               .Select(i => new LendWillPayOverviewDto
               {
                   UserContactId = i.UserContactId,
                   Amount = i.Amount,
                   SettledAmount = i.SettledAmount
               })
               .AsEnumerable()
               .GroupBy(x => x.UserContactId)
               .Select(l =>
               {
                   return new LendWillPayOverviewDto
                   {
                       UserContactId = l.Key,
                       Amount = l.Sum(x => x.Amount),
                       SettledAmount = l.Sum(x => x.SettledAmount)
                   };
               });

            var getPay = ExceptBy(userGetExpenses.Select(i => i.UserContactId), userPayExpenses.Select(i => i.UserContactId))
                .Distinct().Select(i => i)
                .Union(ExceptBy(userPayExpenses.Select(i => i.UserContactId), userGetExpenses.Select(i => i.UserContactId))
                .Distinct().Select(i => i))
                .GroupJoin(userLendWillPay, cId => cId, lendWillPay => lendWillPay.UserContactId, (cId, lendWillPayJoin) => new { cId, lendWillPayJoin })
                .SelectMany(b => b.lendWillPayJoin.DefaultIfEmpty(), (b, fLendWillPay) => new { b, fLendWillPay })
                .GroupJoin(userLendWillGet, b => b.b.cId, lendWillGet => lendWillGet.UserContactId, (b, lendWillGetJoin) => new { b, lendWillGetJoin })
                .SelectMany(b => b.lendWillGetJoin.DefaultIfEmpty(), (b, fLendWillGet) => new { b, fLendWillGet })
                .GroupJoin(userPayExpenses, b => b.b.b.b.cId, expWillGet => expWillGet.UserContactId, (b, expWillGetJoin) => new { b, expWillGetJoin })
                .SelectMany(b => b.expWillGetJoin.DefaultIfEmpty(), (b, fExpWillGet) => new { b, fExpWillGet })
                .Select(b => new { cId = b.b.b.b.b.b.cId, b.fExpWillGet, fLendWillPay = b.b.b.b.b.fLendWillPay, fLendWillGet = b.b.b.fLendWillGet });

            var get = ExceptBy(userPayExpenses.Select(i => i.UserContactId), userGetExpenses.Select(i => i.UserContactId))
                .Distinct().Select(i => i)
                .Union(ExceptBy(userGetExpenses.Select(i => i.UserContactId), userPayExpenses.Select(i => i.UserContactId))
                .Distinct().Select(i => i))
                .GroupJoin(userLendWillGet, cId => cId, lendWillGet => lendWillGet.UserContactId, (cId, lendWillGetJoin) => new { cId, lendWillGetJoin })
                .SelectMany(b => b.lendWillGetJoin.DefaultIfEmpty(), (b, fLendWillGet) => new { b, fLendWillGet })
                .GroupJoin(userLendWillPay, b => b.b.cId, lendWillPay => lendWillPay.UserContactId, (b, lendWillPayJoin) => new { b, lendWillPayJoin })
                .SelectMany(b => b.lendWillPayJoin.DefaultIfEmpty(), (b, fLendWillPay) => new { b, fLendWillPay })
                .GroupJoin(userGetExpenses, b => b.b.b.b.cId, expWillGet => expWillGet.UserContactId, (b, expWillGetJoin) => new { b, expWillGetJoin })
                .SelectMany(b => b.expWillGetJoin.DefaultIfEmpty(), (b, fExpWillGet) => new { cId = b.b.b.b.b.cId, fExpWillGet, fLendWillGet = b.b.b.b.fLendWillGet, fLendWillPay = b.b.fLendWillPay });

            var final = getPay
                .Join(get, pay => pay.cId, g => g.cId, (pay, g) => new { pay.cId, fExpWillPay = pay.fExpWillGet, g.fExpWillGet, pay.fLendWillPay, pay.fLendWillGet })
                .GroupBy(i => i.cId)
                .Select(finalGroup =>
            {
                return new UserContactPaymentListDto
                {
                    Id = finalGroup.Key,
                    UserId = finalGroup.FirstOrDefault().cId,

                    ExpensePay = finalGroup.Where(x => x.fExpWillPay != null).Sum(x => x.fExpWillPay.OwedAmount - x.fExpWillPay.SettlementedAmount),
                    ExpenseGet = finalGroup.Where(x => x.fExpWillGet != null).Sum(x => x.fExpWillGet.OwedAmount - x.fExpWillGet.SettlementedAmount),
                    LendPay = finalGroup.Where(x => x.fLendWillPay != null).Sum(x => x.fLendWillPay.Amount - x.fLendWillPay.SettledAmount),
                    LendGet = finalGroup.Where(x => x.fLendWillGet != null).Sum(x => x.fLendWillGet.Amount - x.fLendWillGet.SettledAmount),
                };
            });


            return final.ToList();
        }
    }
}
