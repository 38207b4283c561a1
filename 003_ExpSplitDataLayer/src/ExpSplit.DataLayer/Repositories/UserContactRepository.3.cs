using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories
{
    public partial class UserContactRepository : IUserContactRepository
    {
        public async Task<List<UserContactPaymentListDto>> GetUserContacts(string userId)
        {
            var contactIds = await _context.LendTos.Where(l => l.ContactId == userId || l.UserId == userId).Select(u => u.UserId == userId ? u.ContactId : u.UserId).Distinct().ToListAsync();

            var contactList = new List<UserContactPaymentListDto>();
            var currency = (await _context.Users.SingleOrDefaultAsync(x => x.Id == userId)).BaseCurrency;

            foreach (var tempContactId in contactIds)
            {
                var contactUserId = tempContactId;
                var contactId = await _context.Users.Where(x => x.Id == contactUserId).Select(c => c.UserFriendlyId).SingleAsync();

                var willGetExpenses = await _context.Expenses
                    .Include(x => x.ExpensePayments).ThenInclude(x => x.User)
                    .Where(x => x.UserWhoPaid == userId && x.UserOwedMoney == contactUserId)
                    .ToListAsync();

                var willPayExpenses = await _context.Expenses
                    .Include(x => x.ExpensePayments).ThenInclude(x => x.User)
                    .Where(x => x.UserWhoPaid == contactUserId && x.UserOwedMoney == userId)
                    .ToListAsync();

                var willGetLends = await _context.Lend.Include(x => x.Lendto).ThenInclude(x => x.Contact).Include(u => u.User)
                    .Where(x => x.UserId == userId && x.Lendto.ContactId == contactUserId).ToListAsync();

                var willPayLends = await _context.Lend.Include(x => x.Lendto).ThenInclude(x => x.Contact).Include(u => u.User)
                    .Where(x => x.LendedPersonId == userId && x.Lendto.ContactId == contactUserId).ToListAsync();

                decimal expenseGet = 0;
                decimal expensePay = 0;

                foreach (var expense in willGetExpenses)
                {
                    expenseGet += Converter.Convert(expense.ExpensePayments.Where(e => e.UserId == contactUserId).Sum(p => p.AmountOwedReceive - p.AmountPaidPending), expense.Currency.ToString(), currency.ToString());
                }

                foreach (var expense in willPayExpenses)
                {
                    expensePay += Converter.Convert(expense.ExpensePayments.Sum(p => p.AmountOwedPending - p.AmountPaidPayable), expense.Currency.ToString(), currency.ToString());
                }

                contactList.Add(new UserContactPaymentListDto
                {
                    Id = contactId,
                    ExpenseGet = expenseGet,
                    ExpensePay = expensePay,
                    LendGet = willGetLends.Sum(x => x.Amount - x.SettledAmount),
                    LendPay = willPayLends.Sum(x => x.Amount - x.SettledAmount)
                });
            }

            var selfSugestion = await _context.LendTos.Where(l => l.ContactId == userId || l.UserId == userId).Select(u => u.UserId == userId ? u.ContactId : u.UserId).Distinct().ToListAsync();

            var userSugestionList = await _context.Users.Where(u => u.IsPublic && !u.UserFriendlyId.Contains("-SY-") && u.Id != userId && !selfSugestion.Contains(u.Id)).
                Select(u => new UserContactPaymentListDto { FirstName = u.FirstName, LastName = u.LastName, Id = u.UserFriendlyId, ProfilePhotoPath = u.ProfilePhotoPath }).ToListAsync();

            contactList.AddRange(userSugestionList);

            return contactList;
        }

        public async Task<List<UserContactPaymentListDto>> GetUserContacts2(string userId)
        {
            //Expense
            var expenseWillGet = await _context.Expenses.Where(e => e.UserWhoPaid == userId).Select(e => new ExpenseWillGetOverviewDto
            {
                ContactId = e.ContactId,
                OwedAmount = e.OwedAmount,
                SettlementedAmount = e.SettlementedAmount
            }).ToListAsync();

            //Lend
            var lendWillPay = await _context.Lend.Where(e => e.LendedPersonId == userId).Select(e => new LendWillPayOverviewDto
            {
                ContactId = e.LendToId,
                Amount = e.Amount,
                SettledAmount = e.SettledAmount
            }).ToListAsync();

            var lendWillGet = await _context.Lend.Where(e => e.UserId == userId).Select(e => new LendWillPayOverviewDto
            {
                ContactId = e.LendToId,
                Amount = e.Amount,
                SettledAmount = e.SettledAmount
            }).ToListAsync();

            var finalGroup = expenseWillGet.Select(e => new { ContactId = e.ContactId, fExpWillGet = e, fLendWillPay = (LendWillPayOverviewDto)null, fLendWillGet = (LendWillPayOverviewDto)null })
                               .Concat(lendWillPay.Select(l => new { ContactId = l.ContactId, fExpWillGet = (ExpenseWillGetOverviewDto)null, fLendWillPay = l, fLendWillGet = (LendWillPayOverviewDto)null }))
                               .Concat(lendWillGet.Select(l => new { ContactId = l.ContactId, fExpWillGet = (ExpenseWillGetOverviewDto)null, fLendWillPay = (LendWillPayOverviewDto)null, fLendWillGet = l }))
                               .GroupBy(e => e.ContactId)
                               .Select(finalGroup => new UserContactPaymentListDto
                               {
                                   Id = finalGroup.Key,
                                   ExpensePay = 0m,
                                   ExpenseGet = finalGroup.Where(x => x.fExpWillGet != null).Sum(x => x.fExpWillGet.OwedAmount - x.fExpWillGet.SettlementedAmount),
                                   LendPay = finalGroup.Where(x => x.fLendWillPay != null).Sum(x => x.fLendWillPay.Amount - x.fLendWillPay.SettledAmount),
                                   LendGet = finalGroup.Where(x => x.fLendWillGet != null).Sum(x => x.fLendWillGet.Amount - x.fLendWillGet.SettledAmount)
                               });

            return finalGroup.ToList();
        }
    }
}
