/*
 * Manages expense categories: adding, editing, deleting, a select list and checks on whether a
 * name already exists.
 */
using ExpSplit.Dtos.ExpenseCategory;
using ExpSplit.Models.ExpenseCategory;

namespace ExpSplit.Infrastructure.Managers
{
    public interface IExpenseCategoryManager
    {
        Task<int> AddAsync(AddExpenseCategoryModel model);
        Task<int> EditAsync(EditExpenseCategoryModel model);
        Task<EditExpenseCategoryDto?> GetForEditAsync(int id);
        Task<IEnumerable<ExpenseCategorySelectListItemDto>> GetSelectItemsAsync();
        /// <summary>
        /// Two overloads check whether a name exists; the second also takes a category id, and
        /// neither takes the user id that the repository versions require.
        /// </summary>
        Task<bool> IsExistAsync(string name);
        Task<bool> IsExistAsync(int id, string name);
        Task<int> DeleteAsync(int id);
    }
}
