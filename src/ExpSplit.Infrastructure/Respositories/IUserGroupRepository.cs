/*
 * Handles data access for user groups; GetAsync and GetMembersAsync take only a group id, while
 * the other reads also take a user id.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface IUserGroupRepository
{
    Task AddAsync(UserGroup entity);
    void Edit(UserGroup entity);
    Task<UserGroup?> GetAsync(int id);
    Task<UserGroupEditDto?> GetForEditAsync(int id, string userId);
    Task<TableDto<UserGroupListItemDto>> GetListAsync(UserGroupFilterModel model, string userId);
    /// <summary>
    /// This overload takes only a user id and returns select-list items instead of a paged table.
    /// </summary>
    Task<IEnumerable<SelectListItemDto>> GetListAsync(string userId);
    Task<IEnumerable<UserGroupMemberListItemDto>> GetMembersAsync(int id);
    Task<int> DeleteAllAsync(string userId);
}
