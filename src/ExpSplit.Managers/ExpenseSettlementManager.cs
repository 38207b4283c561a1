/*
 * Manages expense settlements, stamping the signed-in user's id on new ones and letting only their
 * creator edit or delete them. Ownership is checked against the entity's CreatedBy field. Deletion
 * sets Status to RecordStatus.Deleted rather than removing the row. Reads go straight to the
 * repository: GetForEditAsync by settlement id and GetListAsync by participant id, and neither
 * passes the current user id. Writes return the entity id, or 0 when the settlement is missing or
 * was created by another user.
 */
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;
using Microsoft.AspNetCore.Http;
using System.Security.Claims;

namespace ExpSplit.Managers
{
    public class ExpenseSettlementManager : IExpenseSettlementManager
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IExpenseSettlementRepository _expenseSettlementRepository;
        private readonly string _userId;
        public ExpenseSettlementManager(
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            IExpenseSettlementRepository expenseSettlementRepository)
        {
            _unitOfWork = unitOfWork;
            _expenseSettlementRepository = expenseSettlementRepository;
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }

        public async Task<int> AddAsync(ExpenseSettlementAddModel model)
        {
            var entity = ExpenseSettlementFactory.Create(model, _userId);
            await _expenseSettlementRepository.AddAsync(entity);
            await _unitOfWork.SaveChangesAsync();
            return entity.Id;
        }

        public async Task<int> EditAsync(ExpenseSettlementEditModel model)
        {
            var entity = await _expenseSettlementRepository.GetAsync(model.Id);
            // Ownership here is decided by CreatedBy. A settlement created by someone else returns
            // 0 and is left untouched.
            if (entity != null && entity.CreatedBy == _userId)
            {
                ExpenseSettlementFactory.Update(model, entity);
                _expenseSettlementRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return entity.Id;
            }
            return 0;

        }
        public async Task<Dtos.ExpenseSettlementEditDto> GetForEditAsync(int id)
        {
            return await _expenseSettlementRepository.GetForEditAsync(id);
        }
        /// <summary>
        /// The list is keyed by participant id only, and any further filtering is left to the
        /// repository.
        /// </summary>
        public async Task<IList<Dtos.ExpenseSettlementListItemDto>> GetListAsync(int participantId)
        {
            return await _expenseSettlementRepository.GetListAsync(participantId);
        }

        public async Task<int> DeleteAsync(int id)
        {
            var entity = await _expenseSettlementRepository.GetAsync(id);
            if (entity != null && entity.CreatedBy == _userId)
            {
                // Only the status changes, and the id passed in is returned after the commit.
                entity.Status = RecordStatus.Deleted;
                _expenseSettlementRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return id;
            }
            return 0;

        }




    }
}
