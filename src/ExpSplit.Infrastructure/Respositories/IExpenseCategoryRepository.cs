/*
 * Handles data access for expense categories. Edit lookups, select items and existence checks are
 * scoped by a user id, while GetByNameAsync and GetAsync are not.
 */
using ExpSplit.Dtos.ExpenseCategory;

namespace ExpSplit.Infrastructure.Respositories
{
    public interface IExpenseCategoryRepository
    {
        Task AddAsync(ExpenseCategory entity);
        void Edit(ExpenseCategory entity);
        Task<EditExpenseCategoryDto?> GetForEditAsync(int id, string userId);
        Task<ExpenseCategory?> GetByNameAsync(string name);
        Task<ExpenseCategory?> GetAsync(int id);
        Task<IEnumerable<ExpenseCategorySelectListItemDto>> GetSelectItemsAsync(string userId);
        /// <summary>
        /// Both existence checks take a user id; the overload with an id also receives the
        /// category's own id.
        /// </summary>
        Task<bool> IsExistAsync(string name, string userId);
        Task<bool> IsExistAsync(int id, string name, string userId);
    }
}
