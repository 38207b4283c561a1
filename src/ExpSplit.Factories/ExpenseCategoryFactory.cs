/*
 * Maps category models onto ExpenseCategory entities. The Create overload without a user leaves
 * UserId null, while the other stamps the given user. Likewise, Update from an add model keeps the
 * existing owner, but Update from an edit model overwrites UserId with the caller's. No method
 * here changes Status after creation.
 */
using ExpSplit.Entities;
using ExpSplit.Models.ExpenseCategory;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Factories
{
    public static class ExpenseCategoryFactory
    {
        public static ExpenseCategory Create(AddExpenseCategoryModel model)
        {
            return new ExpenseCategory
            {
                Icon = model.Icon,
                Name = model.Name,
                Description = model.Description,
                Status = RecordStatus.Active
            };
        }
        public static ExpenseCategory Create(AddExpenseCategoryModel model, string userId)
        {
            return new ExpenseCategory
            {
                UserId = userId,
                Icon = model.Icon,
                Name = model.Name,
                Description = model.Description,
                Status = RecordStatus.Active
            };
        }

        public static void Update(AddExpenseCategoryModel model, ExpenseCategory entity)
        {
            entity.Icon = model.Icon;
            entity.Name = model.Name;
            entity.Description = model.Description;
        }

        public static void Update(EditExpenseCategoryModel model, ExpenseCategory entity, string userId)
        {
            entity.UserId = userId;
            entity.Icon = model.Icon;
            entity.Name = model.Name;
            entity.Description = model.Description;
        }
    }
}
