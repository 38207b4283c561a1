/*
 * Handles data access for expenses: single and range edits, user-scoped reads, reporting queries
 * and bulk deletion. Every read except GetAsync takes a user id. GetWillPayAsync and
 * GetWillGetAsync return LendOverviewDto, the same type that the lend overviews use.
 */
using ExpSplit.Entities;

namespace ExpSplit.Infrastructure.Respositories;

public interface IExpenseRepository
{
    Task AddAsync(Expense entity);
    void Edit(Expense entity);
    /// <summary>
    /// Takes an IList, which is the type GetAllUserExpense returns.
    /// </summary>
    void EditRange(IList<Expense> expenses);
    Task<ExpenseEditDto?> GetForEditAsync(int id, string userId);
    Task<ExpenseDetailDto?> GetDetailAsync(int id, string userId);
    Task<Expense?> GetAsync(int id);
    Task<TableDto<ExpenseListItemDto>> GetListAsync(ExpenseFilterModel model, string userId);
    Task<IList<Expense>> GetAllUserExpense(string userId);
    Task<List<ExpenseCategoryWiseItemDto>> GetCategoryWiseExpenseAsync(Constants.TimePeriod timePeriod, string userId);
    Task<List<ExpenseMonthlyWiseItemDto>> GetMonthlyWiseExpenseAsync(int year, string userId);
    Task<LendOverviewDto> GetWillPayAsync(string userId);
    Task<LendOverviewDto> GetWillGetAsync(string userId);
    Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int? contactId, string? contactUserId, string userId);
    /// <summary>
    /// Deletes all expenses for a user id in one call and returns an int.
    /// </summary>
    Task<int> DeleteAllAsync(string userId);
}
