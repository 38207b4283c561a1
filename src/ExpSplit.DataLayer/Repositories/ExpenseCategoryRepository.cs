/*
 * Entity Framework Core repository over the DataContext's ExpenseCategories set. A category with a
 * null UserId is shared by all users, and one with a UserId belongs to that user; most reads
 * accept either kind for the caller's userId. Soft-deleted rows (Status Deleted) are filtered out
 * by the lookups but not by the name checks. AddAsync and Edit only stage changes in the context
 * and nothing here saves them, so the caller must commit them afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.EntityFrameworkCore;
using static ExpSplit.Utilities.Constants;

using ExpSplit.Dtos.ExpenseCategory;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;

namespace ExpSplit.DataLayer.Repositories
{
    public class ExpenseCategoryRepository : IExpenseCategoryRepository
    {
        private readonly DataContext _dataContext;

        public ExpenseCategoryRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(ExpenseCategory entity)
        {
            await _dataContext.ExpenseCategories.AddAsync(entity);
        }

        public void Edit(ExpenseCategory entity)
        {
            _dataContext.ExpenseCategories.Update(entity);
        }

        /// <summary>
        /// Yields null when the id is missing, deleted, or owned by a different user; shared
        /// categories pass the owner filter and so can be loaded here by any user.
        /// </summary>
        public async Task<EditExpenseCategoryDto> GetForEditAsync(int id, string userId)
        {
            return await _dataContext.ExpenseCategories
                .Where(x => x.Id == id && (x.UserId == null || x.UserId == userId) && x.Status != RecordStatus.Deleted)
                .Select(x => new EditExpenseCategoryDto
                {
                    Id = x.Id,
                    Name = x.Name,
                    Icon = x.Icon,
                    Description = x.Description,
                })
                .FirstOrDefaultAsync();
        }

        /// <summary>
        /// Unlike the other reads, this matches on name alone: it ignores the owner and includes
        /// deleted rows, and with duplicate names across users the first row found is returned.
        /// </summary>
        public async Task<ExpenseCategory> GetByNameAsync(string name)
        {
            return await _dataContext.ExpenseCategories.FirstOrDefaultAsync(x => x.Name == name);
        }

        public async Task<ExpenseCategory> GetAsync(int id)
        {
            return await _dataContext.ExpenseCategories.FirstOrDefaultAsync(x => x.Id == id && x.Status != RecordStatus.Deleted);
        }

        /// <summary>
        /// DeleteAllowed is true only for user-owned rows, so shared categories, whose UserId is
        /// null, always come back as not deletable.
        /// </summary>
        public async Task<IEnumerable<ExpenseCategorySelectListItemDto>> GetSelectItemsAsync(string userId)
        {
            return await _dataContext.ExpenseCategories
                .Where(x => x.UserId == null || x.UserId == userId)
                .Where(x => x.Status != RecordStatus.Deleted)
                .Select(x => new ExpenseCategorySelectListItemDto
                {
                    Id = x.Id,
                    Name = x.Name,
                    Icon = x.Icon,
                    DeleteAllowed = x.UserId != null
                })
                .ToListAsync();
        }

        /// <summary>
        /// Status is not checked, so a deleted category with the same name still counts as existing
        /// for this user.
        /// </summary>
        public async Task<bool> IsExistAsync(string name, string userId)
        {
            return await _dataContext.ExpenseCategories.AnyAsync(x => x.Name == name && (x.UserId == null || x.UserId == userId));
        }

        /// <summary>
        /// Edit-time check that skips the row being edited (Id != id), so keeping a category's own
        /// name is not reported as a clash.
        /// </summary>
        public async Task<bool> IsExistAsync(int id, string name, string userId)
        {
            return await _dataContext.ExpenseCategories.AnyAsync(x => x.Id != id && x.Name == name && (x.UserId == null || x.UserId == userId));
        }
    }
}
