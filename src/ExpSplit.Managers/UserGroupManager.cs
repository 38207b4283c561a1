/*
 * Runs group operations for the signed-in user, whose id is read from the HTTP context when the
 * manager is built. Adds and edits go through UserGroupFactory and are committed by the unit of
 * work. Edit and delete act only on groups the user created and return 0 otherwise; delete marks a
 * group as deleted instead of removing it.
 */
using ExpSplit.Dtos;
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Http;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Managers
{
    public class UserGroupManager : IUserGroupManager
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IUserGroupRepository _userGroupRepository;
        private readonly string _userId;

        public UserGroupManager(
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            IUserGroupRepository userGroupRepository)
        {
            _unitOfWork = unitOfWork;
            _userGroupRepository = userGroupRepository;
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }

        public async Task<int> AddAsync(UserGroupAddModel model)
        {
            var entity = UserGroupFactory.Create(model, _userId);
            await _userGroupRepository.AddAsync(entity);
            await _unitOfWork.SaveChangesAsync();
            // Id is read after SaveChangesAsync, once the store has assigned it.
            return entity.Id;
        }

        public async Task<int> EditAsync(UserGroupEditModel model)
        {
            var entity = await _userGroupRepository.GetAsync(model.Id);
            // A missing group and a group created by someone else both return 0, so the caller
            // cannot tell these cases apart.
            if (entity != null && entity.CreatedBy == _userId)
            {
                UserGroupFactory.Update(model, entity, _userId);
                _userGroupRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return entity.Id;
            }
            return 0;
        }

        public async Task<UserGroupEditDto?> GetForEditAsync(int id) => await _userGroupRepository.GetForEditAsync(id, _userId);

        public async Task<TableDto<UserGroupListItemDto>> GetListAsync(UserGroupFilterModel model) => await _userGroupRepository.GetListAsync(model, _userId);

        public async Task<IEnumerable<SelectListItemDto>> GetListAsync() => await _userGroupRepository.GetListAsync(_userId);

        /// <summary>
        /// Members are read by group id alone, without the user id that the other reads pass.
        /// </summary>
        public async Task<IEnumerable<UserGroupMemberListItemDto>> GetMembersAsync(int id) => await _userGroupRepository.GetMembersAsync(id);

        public async Task<int> DeleteAsync(int id)
        {
            var entity = await _userGroupRepository.GetAsync(id);
            if (entity != null && entity.CreatedBy == _userId)
            {
                entity.Status = GroupStatus.Deleted;
                _userGroupRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return id;
            }
            return 0;
        }

        /// <summary>
        /// Returns the count reported by the repository's DeleteAllAsync for this user, after
        /// committing its changes with the following save.
        /// </summary>
        public async Task<int> FactoryResetAsync()
        {
            var result = await _userGroupRepository.DeleteAllAsync(_userId);
            await _unitOfWork.SaveChangesAsync();
            return result;
        }
    }
}
