/*
 * Handles data access for lends in the same way as the expense repository, with separate borrow
 * and lend overviews and a lookup for notifications.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface ILendRepository
{
    Task AddAsync(Lend entity);
    void Edit(Lend entity);
    Task<LendEditDto?> GetForEditAsync(int id, string userId);
    Task<TableDto<LendListItemDto>> GetListAsync(LendFilterModel model, string userId);
    void EditRange(IList<Lend> lends);
    Task<Lend?> GetAsync(int id);
    Task<LendDetailDto?> GetDetailAsync(int id, string userId);
    Task<LendOverviewDto> GetBorrowOverviewAsync(string userId);
    Task<LendOverviewDto> GetLendOverviewAsync(string userId);
    /// <summary>
    /// Takes only an id, with no user id, so this lookup is not scoped to a user.
    /// </summary>
    Task<LendListItemDto?> GetForNotificationById(int id);
    /// <summary>
    /// Returns an IList, which is the type EditRange accepts for batch updates.
    /// </summary>
    Task<IList<Lend>> GetAllUserLends(string userId);
    Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string? contactUserId, string userId);
    Task<int> DeleteAllAsync(string userId);
}
