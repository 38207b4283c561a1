/*
 * Reads and stages changes to expense records through an Entity Framework DataContext, turning
 * expenses and their participants into edit, detail, list, analytics and balance DTOs. Queries
 * skip rows whose status is Deleted, except GetAllUserExpense and DeleteAllAsync. Money totals are
 * converted into the user's default currency with CommonHelper.GetDefaultRateMultiplierAsync, one
 * lookup per expense, after the database query returns. AddAsync, Edit, EditRange and
 * DeleteAllAsync only stage changes on the context and never call SaveChanges, so the caller must
 * save to persist them.
 */
using ExpSplit.Dtos;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;
using ExpSplit.DataLayer.Helper;
using ExpSplit.Entities;
using ExpSplit.Models;
using System.Linq.Dynamic.Core;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.DataLayer.Repositories;


public class ExpenseRepository : IExpenseRepository
{
    /// <summary>
    /// Every method reads and stages on this one context, so staged changes stay pending until the
    /// caller saves.
    /// </summary>
    private readonly DataContext _dataContext;

    public ExpenseRepository(DataContext dataContext)
    {
        _dataContext = dataContext;
    }

    public async Task AddAsync(Expense entity)
    {
        await _dataContext.Expenses.AddAsync(entity);
    }

    public void Edit(Expense entity)
    {
        _dataContext.Expenses.Update(entity);
    }

    public void EditRange(IList<Expense> expenses)
    {
        _dataContext.UpdateRange(expenses);
    }

    /// <summary>
    /// Loads a tracked expense with its participants, so later edits to the returned entity are
    /// picked up when the context is saved. Returns null when the id is missing or the row is
    /// marked Deleted.
    /// </summary>
    public async Task<Expense?> GetAsync(int id)
    {
        return await _dataContext.Expenses
            .Include(x => x.Participants)
            .FirstOrDefaultAsync(x => x.Id == id && x.Status != RecordStatus.Deleted);
    }

    /// <summary>
    /// Projects in the database, so only the mapped columns are read. When every participant is the
    /// user, or there are no participants, DebtSettings holds only DividedExpenseType.Equally.
    /// Otherwise MyOwned is the user's own OwedAmount, or 0 when the user is not a participant, and
    /// SelectedItems lists every other participant with its owed amount.
    /// </summary>
    public async Task<ExpenseEditDto?> GetForEditAsync(int id, string userId)
    {
        return await _dataContext.Expenses.Where(x => x.Id == id && x.Status != RecordStatus.Deleted)
            .Select(x => new ExpenseEditDto
            {
                Id = x.Id,
                Amount = x.Amount,
                CurrencyId = x.CurrencyId,
                Date = x.ExpenseDate,
                Description = x.Description,
                ExpenseCategoryId = x.ExpenseCategoryId,
                ExpenseCategory = x.ExpenseCategory == null ? null : new ExpenseCategoryTab
                {
                    Id = x.ExpenseCategory.Id,
                    Icon = x.ExpenseCategory.Icon,
                    Name = x.ExpenseCategory.Name
                },
                DebtSettings = !x.Participants.Any(p => p.UserId != userId) ?
                new ExpenseDebtSettingOptionDto
                {
                    DividedExpenseType = DividedExpenseType.Equally
                } :
                new ExpenseDebtSettingOptionDto
                {
                    DividedExpenseType = x.SplitEqually ? DividedExpenseType.Equally : DividedExpenseType.Unequally,
                    MyOwned = x.Participants.Where(x => x.UserId == userId).Select(x => x.OwedAmount).FirstOrDefault(),
                    SelectedItems = x.Participants.Where(x2 => x2.UserId != userId)
                    .Select(x2 => new ExpenseDebtSettingItemDto
                    {
                        Contact = x2.UserContact == null ? null : new UserContactItemDto
                        {
                            Id = x2.UserContact.Id,
                            ContactTypeId = x2.UserContact.ContactTypeId,
                            FirstName = x2.UserContact.ContactUser == null ? x2.UserContact.FirstName : x2.UserContact.ContactUser.FirstName,
                            LastName = x2.UserContact.ContactUser == null ? x2.UserContact.LastName : x2.UserContact.ContactUser.LastName,
                            ProfilePic = x2.UserContact.ContactUser == null ? "" : x2.UserContact.ContactUser.ImgSrc
                        },
                        Owed = x2.OwedAmount
                    })
                }
            }).FirstOrDefaultAsync();
    }

    /// <summary>
    /// Same debt-setting shape as GetForEditAsync, plus who created and last updated the expense
    /// and when. Currency display values are filled in a second query only after the expense is
    /// found.
    /// </summary>
    public async Task<ExpenseDetailDto?> GetDetailAsync(int id, string userId)
    {
        var expense = await _dataContext.Expenses.Where(x => x.Id == id && x.Status != RecordStatus.Deleted)
            .Select(x => new ExpenseDetailDto
            {
                Id = x.Id,
                Amount = x.Amount,
                CurrencyId = x.CurrencyId,
                Date = x.ExpenseDate,
                Description = x.Description,
                ExpenseCategory = x.ExpenseCategory == null ? null : new ExpenseCategoryTab
                {
                    Id = x.ExpenseCategory.Id,
                    Icon = x.ExpenseCategory.Icon,
                    Name = x.ExpenseCategory.Name
                },
                DebtSettings = !x.Participants.Any(p => p.UserId != userId) ?
                new ExpenseDebtSettingOptionDto
                {
                    DividedExpenseType = DividedExpenseType.Equally
                } :
                new ExpenseDebtSettingOptionDto
                {
                    DividedExpenseType = x.SplitEqually ? DividedExpenseType.Equally : DividedExpenseType.Unequally,
                    MyOwned = x.Participants.Where(x => x.UserId == userId).Select(x => x.OwedAmount).FirstOrDefault(),
                    SelectedItems = x.Participants.Where(x2 => x2.UserId != userId)
                    .Select(x2 => new ExpenseDebtSettingItemDto
                    {
                        Contact = x2.UserContact == null ? null : new UserContactItemDto
                        {
                            Id = x2.UserContact.Id,
                            ContactTypeId = x2.UserContact.ContactTypeId,
                            FirstName = x2.UserContact.ContactUser == null ? x2.UserContact.FirstName : x2.UserContact.ContactUser.FirstName,
                            LastName = x2.UserContact.ContactUser == null ? x2.UserContact.LastName : x2.UserContact.ContactUser.LastName,
                            ProfilePic = x2.UserContact.ContactUser == null ? "" : x2.UserContact.ContactUser.ImgSrc
                        },
                        Owed = x2.OwedAmount
                    })
                },
                CreatedBy = x.UserId,
                CreatedAt = x.CreatedOn,
                LastUpdatedBy = x.LastUpdatedBy,
                LastUpdatedAt = x.LastUpdatedAt,
            }).FirstOrDefaultAsync();

        // A missing currency row leaves the currency display fields null rather than failing.
        if (expense != null)
        {
            var currency = await _dataContext.Currencies.FirstOrDefaultAsync(x => x.Id == expense.CurrencyId);
            expense.CurrencyCode = currency?.Symbol;
            expense.CurrencySymbol = currency?.Symbol;
        }

        return expense;

    }

    /// <summary>
    /// Lists the user's own non-deleted expenses, filtered by date and paid state, then converts
    /// each row's amounts into the user's currency.
    /// </summary>
    public async Task<TableDto<ExpenseListItemDto>> GetListAsync(ExpenseFilterModel model, string userId)
    {
        // The date test accepts either order of bounds. With start 10 and end 20, dates 10 to 20
        // pass the first branch; with start 20 and end 10, dates 10 to 20 pass the second. A null
        // start becomes DateTime.MinValue and a null end becomes DateTime.MaxValue, so open ends
        // match everything.
        var expenseQueryable = _dataContext.Expenses
            .Where(x => x.UserId == userId
                && x.Status != RecordStatus.Deleted
                && ((x.ExpenseDate >= (model.Filter.DateRange.StartDate == null ? DateTime.MinValue : model.Filter.DateRange.StartDate))
                        && (x.ExpenseDate <= (model.Filter.DateRange.EndDate == null ? DateTime.MaxValue : model.Filter.DateRange.EndDate))
                    || (x.ExpenseDate <= (model.Filter.DateRange.StartDate == null ? DateTime.MinValue : model.Filter.DateRange.StartDate))
                        && (x.ExpenseDate >= (model.Filter.DateRange.EndDate == null ? DateTime.MaxValue : model.Filter.DateRange.EndDate)))
                && (model.Filter.ShowPaidExpenses || !(x.Participants.Any(x => x.UserId == userId
                    && x.OwedAmount == x.Settlements.Where(x2 => x2.Status == RecordStatus.Active).Sum(x => x.SettlementAmount)))))
            .Select(x => new
            {
                x.Id,
                x.Amount,
                x.ExpenseDate,
                x.Description,
                x.Image,
                x.CreatedOn,
                x.CurrencyId,
                x.ExpenseCategory,
                PayInfo = x.Participants.OrderBy(x2 => x2.OwedAmount).ThenBy(x2 => x2.Id).FirstOrDefault(),
                OwedToMe = x.Participants.Where(x2 => x2.UserId != userId).Sum(x => x.OwedAmount)
            });

        var expenses = await expenseQueryable
            .Select(x => new ExpenseListItemDto
            {
                Id = x.Id,
                Amount = x.Amount,
                CurrencyId = x.CurrencyId,
                Date = x.ExpenseDate,
                Description = x.Description,
                Icon = x.ExpenseCategory == null ? null : x.ExpenseCategory.Icon,
                CategoryName = x.ExpenseCategory == null ? null : x.ExpenseCategory.Name,
                MyExpense = x.PayInfo.UserId == userId,
                Payer = x.PayInfo.UserId == userId ? null : x.PayInfo.UserContact == null ? null : new UserContactItemDto
                {
                    Id = x.PayInfo.UserContact.Id,
                    ContactTypeId = x.PayInfo.UserContact.ContactTypeId,
                    FirstName = x.PayInfo.UserContact.ContactUser == null ? x.PayInfo.UserContact.FirstName : x.PayInfo.UserContact.ContactUser.FirstName,
                    LastName = x.PayInfo.UserContact.ContactUser == null ? x.PayInfo.UserContact.LastName : x.PayInfo.UserContact.ContactUser.LastName,
                    ProfilePic = x.PayInfo.UserContact.ContactUser == null ? "" : x.PayInfo.UserContact.ContactUser.ImgSrc
                },
                CreatedAt = x.CreatedOn,
                PayInfo = x.PayInfo == null ? null : new ExpensePayInfoDto { OwedAmount = x.PayInfo.OwedAmount, SettlementedAmount = x.PayInfo.Settlements.Where(x2 => x2.Status == RecordStatus.Active).Sum(x2 => x2.SettlementAmount) },
                OwedToMe = x.OwedToMe
            }).ToDynamicListAsync(model);

        // Null when the user has no settings row; it is passed to the rate lookup as is.
        var userCurrency = await _dataContext.UserSettings.Where(x => x.UserId == userId).Select(x => x.Currency).FirstOrDefaultAsync();

        foreach (var expense in expenses.Items)
        {
            var rateMul = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, userCurrency, expense.CurrencyId, expense.Date);
            // Without PayInfo the full Amount counts and settled is 0. Example: rate 2, owed 30,
            // settled 10 gives 2*30 - 2*10 = 40.
            expense.OwedAmount = (rateMul * (expense.PayInfo?.OwedAmount ?? expense.Amount)) - (rateMul * (expense.PayInfo?.SettlementedAmount ?? 0));
            expense.OwedToMe = rateMul * expense.OwedToMe;
            // Multiplier keeps the rate used for this row, so the shown values can be related to
            // the original currency.
            expense.Multiplier = rateMul;
        }

        return expenses;
    }

    /// <summary>
    /// Returns tracked entities and, unlike the other queries, includes rows marked Deleted.
    /// </summary>
    public async Task<IList<Expense>> GetAllUserExpense(string userId)
    {
        return await _dataContext.Expenses.Where(x => x.UserId == userId).ToListAsync();
    }
    /// <summary>
    /// Totals the user's non-deleted expenses per category within the period from
    /// AppUtility.GetDateRangeFromPeriod, where a null bound means no limit on that side.
    /// </summary>
    public async Task<List<ExpenseCategoryWiseItemDto>> GetCategoryWiseExpenseAsync(TimePeriod timePeriod, string userId)
    {
        var userCurrency = await _dataContext.UserSettings.Where(x => x.UserId == userId).Select(x => x.Currency).FirstOrDefaultAsync();

        var dateRange = AppUtility.GetDateRangeFromPeriod(timePeriod);

        var expenseQueryable = _dataContext.Expenses
            .Where(x => (dateRange.StartDate == null || dateRange.StartDate <= x.ExpenseDate)
                && (dateRange.EndDate == null || dateRange.EndDate >= x.ExpenseDate)
                && x.UserId == userId
                && x.Status != RecordStatus.Deleted)
            .GroupBy(x => x.ExpenseCategoryId)
            .Select(x => new ExpenseCategoryWiseItemDto
            {
                CategoryId = x.Key,
                CategoryIcon = x.FirstOrDefault() != null && x.FirstOrDefault().ExpenseCategory != null ? x.FirstOrDefault().ExpenseCategory.Icon : "",
                CategoryName = x.FirstOrDefault() != null && x.FirstOrDefault().ExpenseCategory != null ? x.FirstOrDefault().ExpenseCategory.Name : "",
                TotalExpense = x.Sum(x => (x.DefaultRateMultiplier ?? 1) * (x.Participants.Count() > 0 ? x.Participants.Where(x => x.UserId == userId).Select(x => x.OwedAmount).FirstOrDefault() : x.Amount)),//Analytics
                CurrencyId = userCurrency.Id,
                CurrencySymbol = userCurrency.Symbol
            });

        return await expenseQueryable.AsNoTracking().ToListAsync();
    }
    /// <summary>
    /// Totals the user's non-deleted expenses of one year per month, using the same per-expense
    /// rule as the category totals.
    /// </summary>
    public async Task<List<ExpenseMonthlyWiseItemDto>> GetMonthlyWiseExpenseAsync(int year, string userId)
    {
        var expenseQueryable =  _dataContext.Expenses
            .Where(x => x.ExpenseDate.Year == year 
                && x.UserId == userId 
                && x.Status != RecordStatus.Deleted)
            .OrderByDescending(x => x.ExpenseDate.Month)
            .GroupBy(x => new { x.ExpenseDate.Month, x.ExpenseDate.Year })
            .Select(x => new ExpenseMonthlyWiseItemDto
            {
                Month = x.Key.Month,
                Year = x.Key.Year,
                TotalExpense = x.Sum(x => (x.DefaultRateMultiplier ?? 1) * (x.Participants.Count() > 0 ? x.Participants.Where(x => x.UserId == userId).Select(x => x.OwedAmount).FirstOrDefault() : x.Amount)),//Analytics
            })
            .OrderByDescending(x => x.Month);


        // AsNoTracking keeps these read-only rows out of the change tracker.
        return await expenseQueryable.AsNoTracking().ToListAsync(); 
    }
    /// <summary>
    /// Sums what the user still owes on expenses created by others in which the user is a
    /// participant, converted into the user's default currency.
    /// </summary>
    public async Task<LendOverviewDto> GetWillPayAsync(string userId)
    { 
        var expenses = await _dataContext.Expenses
                      .Include(x => x.Participants)
                      .ThenInclude(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
                      .Where(x => x.UserId != userId && x.Participants.Any(x => x.UserId == userId)
                                                && x.Status != RecordStatus.Deleted)
                      .Select(x => new
                      {
                          x.Amount,
                          x.CurrencyId,
                          x.ExpenseDate,
                          Participant = x.Participants.FirstOrDefault(x => x.UserId == userId),
                      }).ToListAsync();

        var currency = await CommonHelper.GetDefaultCurrencyAsync(_dataContext, userId);

        decimal expenseTotal = 0;

        foreach (var x in expenses)
        {
            var rateMul = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, x.CurrencyId, x.ExpenseDate);
            // Owed share minus active settlements, times the rate. A null Settlements collection
            // counts as 0 settled. Example: rate 1.5, owed 40, settled 10 adds 45.
            expenseTotal += rateMul * ((x.Participant != null ? x.Participant.OwedAmount : x.Amount) - (x.Participant.Settlements?.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount) ?? 0));
        }

        return new LendOverviewDto
        {
            CurrencyId = currency.Id,
            Amount = expenseTotal,
            CurrencySymbol = currency.Symbol,
        };
    }

    /// <summary>
    /// Sums what others still owe the user on expenses the user created and takes part in,
    /// converted into the user's default currency.
    /// </summary>
    public async Task<LendOverviewDto> GetWillGetAsync(string userId)
    {

        var expenses = await _dataContext.Expenses
                    .Include(x => x.Participants)
                    .ThenInclude(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
                    .Where(x => x.UserId == userId && x.Participants.Any(x => x.UserId == userId)
                                              && x.Status != RecordStatus.Deleted)
                    .Select(x => new
                    {
                        x.Amount,
                        x.CurrencyId,
                        x.ExpenseDate,
                        Participant = x.Participants.FirstOrDefault(x => x.UserId == userId),
                        OtherOwedAmount = x.Participants.Where(x => x.UserId != userId).Sum(x => x.OwedAmount),
                        SettlementedAmount = x.Participants.Where(x => x.UserId != userId).SelectMany(x => x.Settlements.Where(x => x.Status == RecordStatus.Active)).Sum(x => x.SettlementAmount)
                    }).ToListAsync();

        var currency = await CommonHelper.GetDefaultCurrencyAsync(_dataContext, userId);

        decimal expenseTotal = 0;

        foreach (var x in expenses)
        {
            var rateMul = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, x.CurrencyId, x.ExpenseDate);

            // Because the Where clause requires the user as a participant, OtherOwedAmount is the
            // branch used. Example: others owe 20 and 30, settled 10, rate 1 adds 40.
            expenseTotal += rateMul * ((x.Participant != null ? x.OtherOwedAmount : x.Amount) - x.SettlementedAmount);
        }

        return new LendOverviewDto
        {
            CurrencyId = currency.Id,
            Amount = expenseTotal,
            CurrencySymbol = currency.Symbol,
        };
    }

    /// <summary>
    /// Builds one list of shared expenses between the user and one contact, in both directions,
    /// each row converted into the user's default currency.
    /// </summary>
    public async Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int? contactId, string contactUserId, string userId)
    {
        var currency = await CommonHelper.GetDefaultCurrencyAsync(_dataContext, userId);

        // First direction: expenses created by the contact's user in which the user is a
        // participant, giving what the user owes that contact. Only rows whose status is exactly
        // Active are taken.
        var expenses = await _dataContext.ExpenseParticipants
            .Include(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
            .Join(_dataContext.Expenses, p => p.ExpenseId, ex => ex.Id, (p, ex) => new { p, ex })
            .Where(x => x.ex.UserId == contactUserId && x.p.UserId == userId
                && x.ex.Status == RecordStatus.Active)
            .Select(x => new UserContactExpenseListDto
            {
                UserId = x.ex.UserId,
                ExpenseId = x.p.ExpenseId,
                CurrencyId = x.ex.CurrencyId,
                CurrencySymbol = x.ex.Currency.Symbol,
                ExpenseDate = x.ex.ExpenseDate,
                OwedAmount = x.p.OwedAmount,
                SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount),
                ExpenseCategoryIcon = x.ex.ExpenseCategory.Icon,
                ExpenseCategoryId = x.ex.ExpenseCategoryId,
                ExpenseCategoryName = x.ex.ExpenseCategory.Name,
                Multiplier = 1
            }).ToListAsync();

        // Second direction: expenses created by the user in which the contact takes part. The
        // contact is matched by user id or by contact record id, and a null argument disables its
        // own test. If both are null, nothing matches.
        var contactExpenses = await _dataContext.ExpenseParticipants
            .Include(x => x.Settlements.Where(x => x.Status == RecordStatus.Active))
            .Join(_dataContext.Expenses, p => p.ExpenseId, ex => ex.Id, (p, ex) => new { p, ex })
            .Where(x => x.ex.UserId == userId
                && ((contactUserId != null && x.p.UserId == contactUserId) || (contactId != null && x.p.UserContactId == contactId))
                && x.ex.Status == RecordStatus.Active)
            .Select(x => new UserContactExpenseListDto
            {
                UserId = x.p.UserId,
                ExpenseId = x.p.ExpenseId,
                CurrencyId = x.ex.CurrencyId,
                CurrencySymbol = x.ex.Currency.Symbol,
                ExpenseDate = x.ex.ExpenseDate,
                OwedAmount = x.p.OwedAmount,
                SettlementedAmount = x.p.Settlements.Where(x => x.Status == RecordStatus.Active).Sum(x => x.SettlementAmount),
                ExpenseCategoryIcon = x.ex.ExpenseCategory.Icon,
                ExpenseCategoryId = x.ex.ExpenseCategoryId,
                ExpenseCategoryName = x.ex.ExpenseCategory.Name,
                Multiplier = 1
            }).ToListAsync();

        // Rows from both directions are mixed in one list. UserId tells them apart: it is the
        // contact's user id in both cases, but comes from the expense creator in the first and
        // from the participant in the second.
        expenses.AddRange(contactExpenses);

        foreach (var expense in expenses)
        {
            var rateMul = await CommonHelper.GetDefaultRateMultiplierAsync(_dataContext, currency, expense.CurrencyId, expense.ExpenseDate);
            // Owed and settled amounts are scaled by the same rate, while Multiplier keeps the 1
            // set in the projection.
            expense.OwedAmount = rateMul * expense.OwedAmount;
            expense.SettlementedAmount = rateMul * expense.SettlementedAmount;
        }

        return expenses;
    }

    /// <summary>
    /// Loads every expense of the user, including rows marked Deleted, and stages them for removal.
    /// The returned count is what was staged, not what was deleted, since nothing is saved here.
    /// </summary>
    public async Task<int> DeleteAllAsync(string userId)
    {
        var expenses = await _dataContext.Expenses.Where(x => x.UserId == userId).ToListAsync();

        _dataContext.RemoveRange(expenses);

        return expenses.Count;
    }
}
