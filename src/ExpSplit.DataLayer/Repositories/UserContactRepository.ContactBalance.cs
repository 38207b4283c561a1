/*
 * Works out what the logged user and one contact still owe each other, with every amount expressed
 * in the user's default currency. Four queries load the open expense shares and lends in each
 * direction. Each row is then converted with a rate multiplier taken for its own currency and
 * date. The converted lists are held in memory and only summed when the contact row is projected
 * into the returned details. Every database call is awaited one after another on the same context,
 * and the currency lookup comes first because each conversion needs it.
 */
using ExpSplit.DataLayer.Helper;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;
using System.Linq.Dynamic.Core;

namespace ExpSplit.DataLayer.Repositories
{
    public partial class UserContactRepository : IUserContactRepository
    {
        /// <summary>
        /// Gets the user discount status for specific available friend's account. This method returns the information about the will get money, will get expenses, will pay money and will pay expenses in default currence.
        /// </summary>
        /// <param name="contactUserId">The id for contact information if the email or phone has has an user account</param>
        /// <param name="userId">The logged user id</param>
        /// <param name="contactId">The id for the contact information</param>
        /// <returns>The contact details with the open balances</returns>
        public async Task<UserDetailDto> GetContactUserDiscountAsync(string? contactUserId, string userId, int? contactId)
        {
            // The target currency for every conversion below; all four result lists are converted
            // into it, so the final sums mix no currencies.
            var currency = await CommonHelper.GetDefaultCurrencyAsync(_dataContext, userId);

            // Expense shares the user owes to the contact, meaning expenses created by the contact
            // where the user is a participant. This query matches the contact only by
            // contactUserId, never by contactId. Only active expenses count, and the settled part
            // sums only active settlements.
            var willPayExpenses = await _dataContext.ExpenseParticipants
                                        .Include(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
                                        .Join(_dataContext.Expenses, p => p.ExpenseId, ex => ex.Id, (p, ex) => new { p, ex })
                                        .Where(x => x.ex.UserId == contactUserId && x.p.UserId == userId && x.ex.Status == RecordStatus.Active)
                                        .Select(x => new ExpenseWillGetOverviewDto
                                        {
                                            UserId = x.ex.UserId,
                                            CurrencyId = x.ex.CurrencyId,
                                            CurrencySymbol = x.ex.Currency.Symbol,
                                            ExpenseDate = x.ex.ExpenseDate,
                                            OwedAmount = x.p.OwedAmount,
                                            SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount),
                                            Multiplier = 1
                                        })
                                        .ToListAsync();
            // Each row is converted on its own, with the rate for its currency on its expense
            // date, so older expenses keep their historical rate.
            foreach (var willPayExpense in willPayExpenses)
            {
                // The calls are awaited one by one inside the loop because a single context cannot
                // run overlapping operations.
                var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, willPayExpense.CurrencyId, willPayExpense.ExpenseDate);
                // Owed and settled amounts use the same multiplier, so the open part converts
                // consistently. For example, owed 50 and settled 20 at a multiplier of 1.1 become
                // 55 and 22, which leaves 33 open.
                willPayExpense.OwedAmount *= multiplier;
                willPayExpense.SettlementedAmount *= multiplier;
            }

            // Expense shares the contact owes to the user, meaning expenses created by the user
            // with the contact as a participant. The contact is matched either as a registered
            // user or as a stored contact entry. The null checks stop a missing id from matching
            // rows whose column is also null.
            var willGetExpenses = await _dataContext.ExpenseParticipants
                                        .Include(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
                                        .Join(_dataContext.Expenses, p => p.ExpenseId, ex => ex.Id, (p, ex) => new { p, ex })
                                        .Where(x => x.ex.UserId == userId && ((contactUserId != null && x.p.UserId == contactUserId) || (contactId != null && x.p.UserContactId == contactId)) && x.ex.Status == RecordStatus.Active)
                                        .Select(x => new ExpenseWillGetOverviewDto
                                        {
                                            UserId = x.p.UserId,
                                            CurrencyId = x.ex.CurrencyId,
                                            ExpenseDate = x.ex.ExpenseDate,
                                            OwedAmount = x.p.OwedAmount,
                                            SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount),
                                            Multiplier = 1
                                        })
                                        .ToListAsync();
            foreach (var willGetExpense in willGetExpenses)
            {
                var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, willGetExpense.CurrencyId, willGetExpense.ExpenseDate);
                willGetExpense.OwedAmount *= multiplier;
                willGetExpense.SettlementedAmount *= multiplier;
            }

            // Lends where the contact lent to the user. Unlike expenses, lends and their
            // settlements count unless they are marked Deleted, so any other status is included.
            var willPayLends = await _dataContext.Lends
                                        .Include(x => x.LendSettlements)
                                        .Where(x => x.BorrowerUserId == userId && ((contactUserId != null && x.LenderUserId == contactUserId) || (contactId != null && x.LenderUserContactId == contactId)) && x.Status != RecordStatus.Deleted)
                                        .Select(l => new LendWillPayOverviewDto
                                        {
                                            UserId = l.LenderUserId,
                                            Amount = l.Amount,
                                            CurrencyId = l.CurrencyId,
                                            LendDate = l.LendDate,
                                            SettledAmount = l.LendSettlements.Where(x => x.Status != RecordStatus.Deleted).Sum(x => x.SettlementAmount)
                                        })
                                        .ToListAsync();
            foreach (var willPayLend in willPayLends)
            {
                var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, willPayLend.CurrencyId, willPayLend.LendDate);
                willPayLend.Amount *= multiplier;
                willPayLend.SettledAmount *= multiplier;
            }

            // Lends where the user lent to the contact. The result is projected into the same DTO
            // type as the lends the user will pay.
            var willGetLends = await _dataContext.Lends
                                        .Include(x => x.LendSettlements)
                                        .Where(x => x.LenderUserId == userId && ((contactUserId != null && x.BorrowerUserId == contactUserId) || (contactId != null && x.BorrowerUserContactId == contactId)) && x.Status != RecordStatus.Deleted)
                                        .Select(l => new LendWillPayOverviewDto
                                        {
                                            UserId = l.BorrowerUserId,
                                            Amount = l.Amount,
                                            CurrencyId = l.CurrencyId,
                                            LendDate = l.LendDate,
                                            SettledAmount = l.LendSettlements.Where(x => x.Status != RecordStatus.Deleted).Sum(x => x.SettlementAmount)
                                        })
                                        .ToListAsync();
            // Same conversion as above, keyed on the lend date instead of an expense date.
            foreach (var willGetLend in willGetLends)
            {
                var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, willGetLend.CurrencyId, willGetLend.LendDate);
                willGetLend.Amount *= multiplier;
                willGetLend.SettledAmount *= multiplier;
            }


            // Finds the user's own non-deleted contact entry, by its id or by the linked user
            // account. AsAsyncEnumerable moves the projection to the client, so the in-memory
            // lists can be summed there. Each balance is the sum of the open amounts, meaning owed
            // minus settled. A row that is settled beyond its amount therefore lowers the total.
            // If no contact entry matches, FirstOrDefaultAsync returns null and all the computed
            // balances are discarded.
            return await _dataContext.UserContacts
                                        .Where(x => (x.Id == contactId || (contactUserId != null && x.ContactUserId == contactUserId)) && x.UserId == userId && x.Status != RecordStatus.Deleted)
                                        .AsAsyncEnumerable()
                                        .Select(x => new UserDetailDto
                                        {
                                            Id = x.Id,
                                            FirstName = x.FirstName,
                                            LastName = x.LastName,
                                            Image = x.Image,
                                            PhoneNumber = x.PhoneNumber,
                                            Email = x.Email,
                                            ContactId = x.ContactId,
                                            ContactUserId = x.ContactUserId,
                                            ExpenseGet = willGetExpenses.Sum(x => x.OwedAmount - x.SettlementedAmount),
                                            ExpensePay = willPayExpenses.Sum(x => x.OwedAmount - x.SettlementedAmount),
                                            LendGet = willGetLends.Sum(x => x.Amount - x.SettledAmount),
                                            LendPay = willPayLends.Sum(x => x.Amount - x.SettledAmount)
                                        })
                                        .FirstOrDefaultAsync();
        }
    }
}
