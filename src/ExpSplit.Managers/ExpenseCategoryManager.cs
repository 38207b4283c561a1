/*
 * Manages expense categories owned by the signed-in user, whose id is captured from the HTTP
 * context when the manager is built. Creation stamps that id on the new entity. Edit and delete
 * load the category and act only if its UserId equals the current id. Reads and existence checks
 * pass the id to the repository, so their results are per user. Deletion is soft: the record's
 * Status becomes RecordStatus.Deleted instead of the row being removed. Each write ends with one
 * SaveChangesAsync and returns the entity id, or 0 when the category is missing or belongs to
 * another user.
 */
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Models.ExpenseCategory;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;

namespace ExpSplit.Managers
{
    public class ExpenseCategoryManager : IExpenseCategoryManager
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IExpenseCategoryRepository _expenseCategoryRepository;
        private readonly string _userId;
        public ExpenseCategoryManager(
            IUnitOfWork unitOfWork,
            IHttpContextAccessor contextAccessor,
            IExpenseCategoryRepository expenseCategoryRepository)
        {
            _unitOfWork = unitOfWork;
            _expenseCategoryRepository = expenseCategoryRepository;
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }

        public async Task<int> AddAsync(AddExpenseCategoryModel model)
        {
            var entity = ExpenseCategoryFactory.Create(model, _userId);
            await _expenseCategoryRepository.AddAsync(entity);
            await _unitOfWork.SaveChangesAsync();
            return entity.Id;
        }

        public async Task<int> EditAsync(EditExpenseCategoryModel model)
        {
            var entity = await _expenseCategoryRepository.GetAsync(model.Id);
            // A category that exists but belongs to another user is treated the same as a missing
            // one and yields 0.
            if (entity != null && entity.UserId == _userId)
            {
                ExpenseCategoryFactory.Update(model, entity, _userId);
                _expenseCategoryRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return entity.Id;
            }
            return 0;

        }
        public async Task<Dtos.ExpenseCategory.EditExpenseCategoryDto> GetForEditAsync(int id)
        {
            return await _expenseCategoryRepository.GetForEditAsync(id, _userId);
        }
        public async Task<int> DeleteAsync(int id)
        {
            var entity = await _expenseCategoryRepository.GetAsync(id);
            if (entity != null && entity.UserId == _userId)
            {
                // The row stays in the table and only its status changes; the id passed in is
                // returned after the save.
                entity.Status = RecordStatus.Deleted;
                _expenseCategoryRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return id;
            }
            return 0;

        }

        public async Task<IEnumerable<Dtos.ExpenseCategory.ExpenseCategorySelectListItemDto>> GetSelectItemsAsync()
        {
            return await _expenseCategoryRepository.GetSelectItemsAsync(_userId);
        }

        public async Task<bool> IsExistAsync(string name)
        {
            return await _expenseCategoryRepository.IsExistAsync(name, _userId);
        }

        /// <summary>
        /// This overload takes an id as well as a name, and both go to the repository together with
        /// the current user id.
        /// </summary>
        public async Task<bool> IsExistAsync(int id, string name)
        {
            return await _expenseCategoryRepository.IsExistAsync(id, name, _userId);
        }
    }
}
