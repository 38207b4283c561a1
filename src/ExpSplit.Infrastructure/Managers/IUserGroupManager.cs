/*
 * Manages user groups: create, edit, delete, a filtered paged table, a plain select list, the
 * members of one group and a factory reset.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface IUserGroupManager
{
    Task<int> AddAsync(UserGroupAddModel model);
    Task<int> EditAsync(UserGroupEditModel model);
    Task<UserGroupEditDto?> GetForEditAsync(int id);
    Task<TableDto<UserGroupListItemDto>> GetListAsync(UserGroupFilterModel model);
    /// <summary>
    /// This overload takes no filter and returns select-list items instead of a paged table.
    /// </summary>
    Task<IEnumerable<SelectListItemDto>> GetListAsync();
    Task<IEnumerable<UserGroupMemberListItemDto>> GetMembersAsync(int id);
    Task<int> DeleteAsync(int id);
    Task<int> FactoryResetAsync();
}
