using ExpSplit.DataLayer.Ef;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using Microsoft.AspNetCore.Identity.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ExpSplit.DataLayer.Repositories
{
    public partial class UserContactRepository : IUserContactRepository
    {
        public async Task<IEnumerable<UserContactPaymentListDto>> GetUserContactPaymentList(string userId)
        {
            var expenseWillGetOverview = _dbContext.ExpenseOwedAmounts
                .Include(xoa => xoa.ExpenseSettlements)
                .Include(xoa => xoa.Expense)
                .ThenInclude(x => x.Purchaser)
                .Where(xoa => xoa.Expense.Purchaser.ExpSplitUser.UserId == userId && xoa.OwedAmount != xoa.SettlementedAmount)
                .SelectMany(xoa => xoa.Expense.ExpenseSharers.Select(xs => new ExpenseWillGetOverviewDto
                {
                    UserId = _dbContext.UserSharers.Where(x => x.Id == xs.UserSharerId).Select(x => x.ExpSplitUser.UserId).FirstOrDefault(),
                    UsedBudgetPurposeName = xoa.Expense.UsedBudgetPurpose.UsedBudgetPurposeName,
                    OwedAmount = xs.IsExpenseHolder
                        ? Math.Abs((xs.Multiplier ?? 0) - 1) * xoa.OwedAmount
                        : (xs.Multiplier ?? 0) * xoa.OwedAmount,
                    SettlementedAmount = xs.IsExpenseHolder
                        ? Math.Abs((xs.Multiplier ?? 0) - 1) * xoa.SettlementedAmount
                        : (xs.Multiplier ?? 0) * xoa.SettlementedAmount,
                    Multiplier = xs.IsExpenseHolder
                        ? Math.Abs((xs.Multiplier ?? 0) - 1)
                        : xs.Multiplier ?? 0,
                    BudgetGroup = xoa.Expense.BudgetGroup,
                    BudgetGroupLendId = xoa.Expense.BudgetGroupLendId,
                    CurrencyType = xoa.Expense.CurrencyType
                }).Where(xs => xs.UserId != userId));

            var groupedExpenseWillGetOverview = expenseWillGetOverview
                .GroupBy(x => x.UserId)
                .Select(p => new ExpenseWillGetOverviewDto
                {
                    UserId = p.Key,
                    OwedAmount = p.Sum(x => x.Multiplier * x.OwedAmount),
                    SettlementedAmount = p.Sum(x => x.Multiplier * x.SettlementedAmount),
                });

            var lendWillPayOverview = _dbContext.ExpenseOwedAmounts
                .Include(xoa => xoa.ExpenseSettlements)
                .Include(xoa => xoa.Expense)
                .ThenInclude(x => x.Purchaser)
                .Where(xoa => xoa.Expense.Purchaser.ExpSplitUser.UserId != userId && xoa.OwedAmount != xoa.SettlementedAmount)
                .SelectMany(xoa => xoa.Expense.ExpenseSharers.Select(xs => new LendWillPayOverviewDto
                {
                    PurchaserId = _dbContext.UserSharers.Where(x => x.Id == xoa.Expense.PurchaserId).Select(x => x.ExpSplitUser.UserId).FirstOrDefault(),
                    UsedBudgetPurposeName = xoa.Expense.UsedBudgetPurpose.UsedBudgetPurposeName,
                    OwedAmount = xs.IsExpenseHolder
                        ? Math.Abs((xs.Multiplier ?? 0) - 1) * xoa.OwedAmount
                        : (xs.Multiplier ?? 0) * xoa.OwedAmount,
                    SettlementedAmount = xs.IsExpenseHolder
                        ? Math.Abs((xs.Multiplier ?? 0) - 1) * xoa.SettlementedAmount
                        : (xs.Multiplier ?? 0) * xoa.SettlementedAmount,
                    Multiplier = xs.IsExpenseHolder
                        ? Math.Abs((xs.Multiplier ?? 0) - 1) 
                        : xs.Multiplier ?? 0,
                    BudgetGroup = xoa.Expense.BudgetGroup,
                    BudgetGroupLendId = xoa.Expense.BudgetGroupLendId,
                    CurrencyType = xoa.Expense.CurrencyType
                }))
                .Where(xs => xs.PurchaserId == userId);

            var groupedLendWillPayOverview = lendWillPayOverview
                .GroupBy(x => x.PurchaserId)
                .Select(p => new LendWillPayOverviewDto
                {
                    PurchaserId = p.Key,
                    OwedAmount = p.Sum(x => x.Multiplier * x.OwedAmount),
                    SettlementedAmount = p.Sum(x => x.Multiplier * x.SettlementedAmount),
                });

            var outComes = expenseWillGetOverview
                .Where(x => !lendWillPayOverview
                    .Select(lwp => lwp.UserId)
                    .Contains(x.UserId))
                    .GroupBy(x => x.UserId)
                    .Select(p => new UserContactPaymentListDto
                    {
                        UserId = p.Key,
                        TotalOwedAmountDiff = p.Sum(x => x.Multiplier * x.OwedAmount - x.Multiplier * x.SettlementedAmount),
                        Overviews = p,
                    });

            var inComes = lendWillPayOverview
                .Where(x => !expenseWillGetOverview
                    .Select(lwp => lwp.UserId)
                    .Contains(x.UserId))
                    .GroupBy(x => x.UserId)
                    .Select(p => new UserContactPaymentListDto
                    {
                        UserId = p.Key,
                        TotalOwedAmountDiff = p.Sum(x => x.Multiplier * x.OwedAmount - x.Multiplier * x.SettlementedAmount),
                        Overviews = p,
                    });

            var interSections = from expenseWillGetOverviews in expenseWillGetOverview
                                join lendWillPayOverviews in lendWillPayOverview
                                on expenseWillGetOverviews.UserId equals lendWillPayOverviews.UserId
                                where expenseWillGetOverviews.UserId == lendWillPayOverviews.UserId

                                select new
                                {
                                    lendWillPayOverviews.UserId,
                                    ExpenseWillGetOwedAmount = expenseWillGetOverviews.OwedAmount,
                                    ExpenseWillGetSettlementedAmount = expenseWillGetOverviews.SettlementedAmount,
                                    LendWillPayOwedAmount = lendWillPayOverviews.OwedAmount,
                                    LendWillPaySettlementedAmount = lendWillPayOverviews.SettlementedAmount,
                                    Overviews = expenseWillGetOverviews,
                                };

            var combineListed = interSections.GroupBy(x => x.UserId)
                .Select(p => new UserContactPaymentListDto
                {
                    UserId = p.Key,
                    TotalOwedAmountDiff =
                    (p.Sum(x => x.ExpenseWillGetOwedAmount - x.ExpenseWillGetSettlementedAmount)
                    - p.Sum(x => x.LendWillPayOwedAmount - x.LendWillPaySettlementedAmount)),
                    Overviews = p.Select(x => x.Overviews.AsQueryable().Concat(lendWillPayOverview.Where(x => x.UserId == p.Key)!)).FirstOrDefault()!
                });
            var combined = combineListed.Concat(outComes).Concat(inComes);

            return combined;
        }
    }
}
