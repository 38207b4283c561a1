/*
 * Builds a per-contact balance summary for one user, covering shared expenses and direct lends in
 * both directions. Four queries gather what the user owes and what the user is owed. Each row is
 * converted into the user's default currency with a rate multiplier looked up by currency and
 * date, and the rows are then summed per counterpart user. The four per-user totals are
 * left-joined onto the user's contacts, so a contact with no activity still appears, with zero
 * amounts. Every query and rate lookup uses the same `_dataContext` and is awaited one after
 * another.
 */
using ExpSplit.DataLayer.Helper;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Threading.Tasks;

namespace ExpSplit.DataLayer.Repositories
{
	public partial class UserContactRepository : IUserContactRepository
	{
		/// <summary>
		/// Returns one entry per non-blocked contact that has a linked user id. Each entry holds
		/// four outstanding balances (owed minus settled) in the user's default currency.
		/// </summary>
		public async Task<List<UserContactPaymentListDto>> GetUserContactsExpensesPaymentList(string userId)
		{
			var primaryCurrency = await CommonHelper.GetPrimaryCurrencyAsync(_dataContext);
			// The default currency is the target currency for every multiplier computed below.
			var defaultCurrency = await CommonHelper.GetDefaultCurrencyAsync(_dataContext, userId);

			// Contacts without a `ContactUserId` are dropped here, because the final joins match
			// on that id and such contacts could never get totals. Blocked contacts are excluded,
			// and contacts with any other status are kept.
			var contactProfiles = await _dataContext.UserContacts.Where
				(
					contact => contact.UserId == userId
					&& contact.ContactUserId != null && contact.ContactUserId != ""
					&& contact.Status != RecordStatus.Blocked
				)
				.Select(contact => new { contact.Id, contact.ContactUserId })
				.ToListAsync();
			
			// These are expenses recorded by someone else in which the user is a participant, so
			// the user owes the expense's owner. Only active settlements reduce the owed amount.
			// `Multiplier` starts at 1 and is overwritten in the loop below.
			var expenseWillPay = await _dataContext.ExpenseParticipants.Include(p => p.Settlements.Where(x => x.Status == RecordStatus.Active)).Join(_dataContext.Expenses, p => p.ExpenseId, ex => ex.Id, (p, ex) => new { p, ex })
				.Where(ex => ex.ex.UserId != userId && ex.p.UserId == userId && ex.ex.Status == RecordStatus.Active)
				.Select(x => new ExpenseWillGetOverviewDto
				{
					UserId = x.ex.UserId,
					CurrencyId = x.ex.CurrencyId,
					CurrencySymbol = x.ex.Currency.Symbol,
					ExpenseDate = x.ex.ExpenseDate,
					OwedAmount = x.p.OwedAmount,
					SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount),
					Multiplier = 1M
				}).ToListAsync();
			// Each row costs one awaited rate lookup, so the number of database round trips grows
			// with the number of rows.
			foreach (var expense in expenseWillPay)
			{
				expense.Multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, expense.CurrencyId, expense.ExpenseDate);
			}
			// The multiplier is applied per row before summing, so rows in different currencies
			// add up in the default currency. For example, owed amounts of 10 at rate 1.5 and 20
			// at rate 1 sum to 35.
			var expenseWillPayGroupByUser = expenseWillPay
				.GroupBy(x => x.UserId)
				.Select(p => new ExpenseWillGetOverviewDto
				{
					UserId = p.Key,
					OwedAmount = p.Sum(x => x.Multiplier * x.OwedAmount),
					SettlementedAmount = p.Sum(x => x.Multiplier * x.SettlementedAmount)
				}).ToList();


			// This mirrors the query above: expenses the user recorded and other participants owe.
			// Rows are keyed by the participant rather than the expense owner.
			var expenseWillGet = await _dataContext.ExpenseParticipants
				.Include(p => p.Settlements.Where(x => x.Status == RecordStatus.Active))
				.Join(_dataContext.Expenses, p => p.ExpenseId, ex => ex.Id, (p, ex) => new { p, ex })
				.Where(ex => ex.ex.UserId == userId && ex.p.UserId != userId && ex.ex.Status == RecordStatus.Active)
				.Select(x => new ExpenseWillGetOverviewDto
				{
					UserId = x.p.UserId,
					CurrencyId = x.ex.CurrencyId,
					ExpenseDate = x.ex.ExpenseDate,
					OwedAmount = x.p.OwedAmount,
					SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount),
					Multiplier = 1M
				})
				.ToListAsync();
			foreach (var expense in expenseWillGet)
			{
				expense.Multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, expense.CurrencyId, expense.ExpenseDate);
			}
			var expenseWillGetGroupByUser = expenseWillGet
				.GroupBy(x => x.UserId)
				.Select(p => new ExpenseWillGetOverviewDto
				{
					UserId = p.Key,
					OwedAmount = p.Sum(x => x.Multiplier * x.OwedAmount),
					SettlementedAmount = p.Sum(x => x.Multiplier * x.SettlementedAmount)
				})
				.ToList();


			// These are lends the user borrowed, keyed by the lender. Lends and settlements are
			// excluded only when deleted, unlike the expense queries, which keep only active
			// records.
			var lendWillPay = await _dataContext.Lends.Include(x => x.LendSettlements)
				.Where(l => l.BorrowerUserId == userId && l.Status != RecordStatus.Deleted)
				.Select(l => new LendWillPayOverviewDto
				{
					UserId = l.LenderUserId,
					Amount = l.Amount,
					CurrencyId = l.CurrencyId,
					LendDate = l.LendDate,
					SettledAmount = l.LendSettlements.Where(x => x.Status != RecordStatus.Deleted).Sum(x => x.SettlementAmount)
				}).ToListAsync();
			// Here the conversion is written straight into `Amount` and `SettledAmount`, so the
			// grouping below sums values that are already converted.
			foreach(var lend in lendWillPay)
			{
				var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, lend.CurrencyId, lend.LendDate);
				lend.Amount = multiplier * lend.Amount;
				lend.SettledAmount = multiplier * lend.SettledAmount;
			}
			var lendWillPayGroupByUser = lendWillPay
				.GroupBy(x => x.UserId)
				.Select(l => new LendWillPayOverviewDto
				{
					UserId = l.Key,
					Amount = l.Sum(x => x.Amount),
					SettledAmount = l.Sum(x => x.SettledAmount)
				})
				.ToList();


			// This mirrors the borrower query: lends the user made, keyed by the borrower.
			var lendWillGet = await _dataContext.Lends.Include(x => x.LendSettlements)
				.Where(l => l.LenderUserId == userId && l.Status != RecordStatus.Deleted)
				.Select(l => new LendWillPayOverviewDto
				{
					UserId = l.BorrowerUserId,
					Amount = l.Amount,
					CurrencyId = l.CurrencyId,
					LendDate = l.LendDate,
					SettledAmount = l.LendSettlements.Where(x => x.Status != RecordStatus.Deleted).Sum(x => x.SettlementAmount)
				}).ToListAsync();
			foreach (var lend in lendWillGet)
			{
				var multiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, defaultCurrency, lend.CurrencyId, lend.LendDate);
				lend.Amount = multiplier * lend.Amount;
				lend.SettledAmount = multiplier * lend.SettledAmount;
			}
			var lendWillGetGroupByUser = lendWillGet
				.GroupBy(x => x.UserId)
				.Select(l => new LendWillPayOverviewDto
				{
					UserId = l.Key,
					Amount = l.Sum(x => x.Amount),
					SettledAmount = l.Sum(x => x.SettledAmount)
				})
				.ToList();

			// This joins in memory. `DefaultIfEmpty` yields null when a contact has no totals on
			// one side, which is why each `Sum` filters out nulls, and a `Sum` over nothing gives
			// 0. Each grouped list holds at most one entry per user id, so a contact produces one
			// row before the `GroupBy` on `Id`. For example, a single lend of 100 borrowed from a
			// contact with 40 settled gives that contact `LendPay` 60 and zero for the other three
			// balances.
			return (from c in contactProfiles
							   join lendWillPayJoin in lendWillPayGroupByUser on c.ContactUserId equals lendWillPayJoin.UserId into subLendWillPay
							   from fLendWillPay in subLendWillPay.DefaultIfEmpty()
							   join lendWillGetJoin in lendWillGetGroupByUser on c.ContactUserId equals lendWillGetJoin.UserId into subLendWillGet
							   from fLendWillGet in subLendWillGet.DefaultIfEmpty()
							   join expWillPayJoin in expenseWillPayGroupByUser on c.ContactUserId equals expWillPayJoin.UserId into subExpWillPay
							   from fExpWillPay in subExpWillPay.DefaultIfEmpty()
							   join expWillGetJoin in expenseWillGetGroupByUser on c.ContactUserId equals expWillGetJoin.UserId into subExpWillGet
							   from fExpWillGet in subExpWillGet.DefaultIfEmpty()
							   select new
							   {
								   c.Id,
								   c.ContactUserId,
								   fLendWillPay,
								   fLendWillGet,
								   fExpWillPay,
								   fExpWillGet
							   }).GroupBy(x => x.Id).Select(finalGroup => new UserContactPaymentListDto
							   {
								   Id = finalGroup.Key,
								   UserId = finalGroup.FirstOrDefault().ContactUserId,
								   ExpensePay = finalGroup.Where(x => x.fExpWillPay != null).Sum(x => x.fExpWillPay.OwedAmount - x.fExpWillPay.SettlementedAmount),
								   ExpenseGet = finalGroup.Where(x => x.fExpWillGet != null).Sum(x => x.fExpWillGet.OwedAmount - x.fExpWillGet.SettlementedAmount),
								   LendPay = finalGroup.Where(x => x.fLendWillPay != null).Sum(x => x.fLendWillPay.Amount - x.fLendWillPay.SettledAmount),
								   LendGet = finalGroup.Where(x => x.fLendWillGet != null).Sum(x => x.fLendWillGet.Amount - x.fLendWillGet.SettledAmount)
							   }).ToList();
		}
	}
}
