/*
 * Manages expenses and their reporting: create, edit, delete, detail, a paged list, category and
 * monthly totals, an overview and per-contact lists. The alias ties Constants to the Utilities
 * type that supplies TimePeriod. Unlike the repository, none of these methods takes a user id, so
 * an implementation must supply one by other means.
 */
using Constants = ExpSplit.Utilities.Constants;

namespace ExpSplit.Infrastructure.Managers;

public interface IExpenseManager
{
    Task<int> AddAsync(ExpenseAddModel model);
    Task<int> EditAsync(ExpenseEditModel model);
    Task<ExpenseEditDto?> GetForEditAsync(int id);
    Task<ExpenseDetailDto?> GetDetailAsync(int id);
    Task<TableDto<ExpenseListItemDto>> GetListAsync(ExpenseFilterModel model);
    Task<List<ExpenseCategoryWiseItemDto>> GetCategoryWiseExpenseAsync(Constants.TimePeriod timePeriod);
    Task<List<ExpenseMonthlyWiseItemDto>> GetMonthlyWiseExpenseAsync(int year);
    Task<OverviewDto> GetOverviewAsync();
    /// <summary>
    /// Both ids are nullable, so a caller can pass a contact record id, a contact user id, or both.
    /// </summary>
    Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int? contactId, string? contactUserId);
    /// <summary>
    /// Returns a bool rather than the int that the other write methods return.
    /// </summary>
    Task<bool> UpdateAllDefaultRateMultiplier();
    Task<int> DeleteAsync(int id);
    Task<int> FactoryResetAsync();
    
}
