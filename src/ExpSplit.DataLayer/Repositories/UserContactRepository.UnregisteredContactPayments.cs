/*
 * Builds a per-contact balance summary for one user, covering only contacts that are not tied to a
 * registered user account. Expenses the user paid and lends in both directions are loaded from the
 * data context. Each amount is scaled by a currency multiplier for its own date, so all sums share
 * the user's default currency, and the scaled figures are grouped per contact. The grouped lists
 * are then left-joined onto the contact id list, so that list decides which contacts appear, and
 * absent data counts as zero.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using ExpSplit.Dtos;
using ExpSplit.Models;
using System.Linq;
using ExpSplit.Entities;
using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;
using ExpSplit.DataLayer.Helper;
using System.Linq.Dynamic.Core;
using ExpSplit.Infrastructure.Respositories;

namespace ExpSplit.DataLayer.Repositories
{
    public partial class UserContactRepository : IUserContactRepository
    {
        /// <summary>
        /// Returns one entry per unregistered contact id, holding outstanding amounts (total minus
        /// settled) for expenses owed to the user and for lends in each direction.
        /// </summary>
        public async Task<List<UserContactPaymentListDto>> GetUserContactPaymentDetail(string userId)
        {
            // Fetched once and passed to every multiplier lookup below, so all amounts are scaled
            // against the same currency.
            var defaultCurrency = await CommonHelper.GetDefaultCurrencyAsync(_dataContext, userId);

            #region UserContact Query

            // Contacts whose ContactUserId is null or empty and whose status is not Deleted. This
            // list filters the expense participants and drives the final join.
            var contactIds = await _dataContext.UserContacts
                .Where(contact => contact.UserId == userId && (contact.ContactUserId == null || contact.ContactUserId == "") && contact.Status != RecordStatus.Deleted)
                .Select(contact => contact.Id)
                .ToListAsync();

            #endregion

            #region Expense Pay & Get

            // Only active expenses the user owns, and only participants whose contact is in the
            // list; a participant without a contact id is compared as 0. The settled amount sums
            // Active settlements only.
            var expenses = await _dataContext.ExpenseParticipants
                .Include(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
                .Join(_dataContext.Expenses,
                    p => p.ExpenseId,
                    ex => ex.Id,
                    (p, ex) => new { p, ex }
                )
                .Where(x => x.ex.UserId == userId && contactIds.Contains(x.p.UserContactId ?? 0) && x.ex.Status == RecordStatus.Active)
                .Select(x => new ExpenseWillGetOverviewDto
                {
                    UserContactId = x.p.UserContactId,
                    CurrencyId = x.ex.CurrencyId,
                    CurrencySymbol = x.ex.Currency.Symbol,
                    ExpenseDate = x.ex.ExpenseDate,
                    OwedAmount = x.p.OwedAmount,
                    SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount)
                })
                .ToListAsync();

            foreach(var exp in expenses)
            {
                // One awaited lookup per expense row, run one after another on the shared context,
                // so the cost grows with the number of rows.
                exp.Multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, exp.CurrencyId, exp.ExpenseDate);
            }

            // The multiplier is applied to each row before summing, so rows in different
            // currencies or on different dates convert at their own rates.
            var expenseWillGetGrp = expenses.GroupBy(x => x.UserContactId).Select(p => new ExpenseWillGetOverviewDto
            {
                UserContactId = p.Key,
                OwedAmount = p.Sum(x => x.Multiplier * x.OwedAmount),
                SettlementedAmount = p.Sum(x => x.Multiplier * x.SettlementedAmount)
            }).ToList();

            #endregion

            #region Lend Pay & Get

            // Lends where the user is the borrower, keyed by the lender's contact. Unlike the
            // expense query, this is not limited to the contact list; lends for other contacts are
            // dropped only at the final join. Settlements count unless they are Deleted.
            var lendWillPay = await _dataContext.Lends
                .Include(x => x.LendSettlements)
                .Where(l => l.BorrowerUserId == userId && l.Status != RecordStatus.Deleted)
                .Select(l => new LendWillPayOverviewDto
                {
                    UserContactId = l.LenderUserContactId,
                    Amount = l.Amount,
                    CurrencyId = l.CurrencyId,
                    LendDate = l.LendDate,
                    SettledAmount = l.LendSettlements.Where(x => x.Status != RecordStatus.Deleted).Sum(x => x.SettlementAmount)
                }).ToListAsync();


            foreach (var l in lendWillPay)
            {
                var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, l.CurrencyId, l.LendDate);
                // Amounts are overwritten in place; for example, with a multiplier of 2, Amount 50
                // and SettledAmount 20 become 100 and 40.
                l.Amount = multiplier * l.Amount;
                l.SettledAmount = multiplier * l.SettledAmount;
            }

            var lendWillPayGrp = lendWillPay.GroupBy(x => x.UserContactId).Select(l => new LendWillPayOverviewDto
            {
                UserContactId = l.Key,
                Amount = l.Sum(x => x.Amount),
                SettledAmount = l.Sum(x => x.SettledAmount)
            }).ToList();

            // Mirrors the borrower query for lends the user gave, keyed by the borrower's contact
            // and reusing the same DTO type.
            var lendWillGet = await _dataContext.Lends
                .Include(x => x.LendSettlements)
                .Where(l => l.LenderUserId == userId && l.Status != RecordStatus.Deleted)
                .Select(l => new LendWillPayOverviewDto
                {
                    UserContactId = l.BorrowerUserContactId,
                    Amount = l.Amount,
                    CurrencyId = l.CurrencyId,
                    LendDate = l.LendDate,
                    SettledAmount = l.LendSettlements.Where(x => x.Status != RecordStatus.Deleted).Sum(x => x.SettlementAmount)
                }).ToListAsync();

            foreach (var l in lendWillGet)
            {
                var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, l.CurrencyId, l.LendDate);
                l.Amount = multiplier * l.Amount;
                l.SettledAmount = multiplier * l.SettledAmount;
            }

            var lendWillGetGrp = lendWillGet.GroupBy(x => x.UserContactId).Select(l => new LendWillPayOverviewDto
            {
                UserContactId = l.Key,
                Amount = l.Sum(x => x.Amount),
                SettledAmount = l.Sum(x => x.SettledAmount)
            }).ToList();


            #endregion

            // Each grouped list holds one entry per key, so a contact id matches at most one item
            // from each list and the joins add no extra rows. A missing match leaves that field
            // null.
            var finalQry = from cId in contactIds
                           join lendWillPayItem in lendWillPayGrp on cId equals lendWillPayItem.UserContactId into lendWillPayJoin
                           from fLendWillPay in lendWillPayJoin.DefaultIfEmpty()
                           join lendWillGetItem in lendWillGetGrp on cId equals lendWillGetItem.UserContactId into lendWillGetJoin
                           from fLendWillGet in lendWillGetJoin.DefaultIfEmpty()
                           join expWillGet in expenseWillGetGrp on cId equals expWillGet.UserContactId into expWillGetJoin
                           from fExpWillGet in expWillGetJoin.DefaultIfEmpty()
                           select new
                           {
                               cId,
                               fExpWillGet,
                               fLendWillPay,
                               fLendWillGet
                           };

            // Null entries are skipped, so a missing source sums to 0, and ExpensePay is always 0.
            // For example, owed 100 and settled 40 after scaling give ExpenseGet 60.
            return finalQry.GroupBy(fQry => fQry.cId).Select(finalGroup => new UserContactPaymentListDto
            {
                Id = finalGroup.Key,
                ExpensePay = 0,
                ExpenseGet = finalGroup.Where(x => x.fExpWillGet != null).Sum(x => x.fExpWillGet.OwedAmount - x.fExpWillGet.SettlementedAmount),
                LendPay = finalGroup.Where(x => x.fLendWillPay != null).Sum(x => x.fLendWillPay.Amount - x.fLendWillPay.SettledAmount),
                LendGet = finalGroup.Where(x => x.fLendWillGet != null).Sum(x => x.fLendWillGet.Amount - x.fLendWillGet.SettledAmount)
            }).ToList();
        }
    }
}
