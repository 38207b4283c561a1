/*
 * Stores notifications one at a time or in batches, and reads them by id, by a set of ids, by
 * type, or as a user's unseen list.
 */
namespace ExpSplit.Infrastructure.Respositories;

public interface INotificationRepository
{
    Task AddAsync(Notification notification);
    void Edit(Notification notification);
    Task AddRangeAsync(List<Notification> notifications);
    void EditRange(IList<Notification> notification);
    Task<Notification?> GetAsync(int id);
    /// <summary>
    /// This overload takes a set of ids and returns an IList, the type that EditRange accepts for
    /// batch edits.
    /// </summary>
    Task<IList<Notification>> GetAsync(IEnumerable<int> ids);
    Task<Notification?> GetDeletedAsync(int id);
    Task<List<Notification>> GetAllUnseenAsync(string userId);
    Task<GetNotificationDto> GetNotificationsAsync(Constants.NotificationType type, string userId);
    Task<int> DeleteAllAsync(string userId);
}
