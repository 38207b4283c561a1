/*
 * Reads notifications by type, marks one or all as read, undoes one, deletes through a model and
 * clears everything with a factory reset.
 */
namespace ExpSplit.Infrastructure.Managers;

public interface INotificationManager
{
    Task<GetNotificationDto> GetNotificationsAsync(Constants.NotificationType type);
    Task<int> MakeAsReadAsync(int id);
    Task<int> MakeAsReadAllAsync();
    Task<int> UndoNotificationAsync(int id);
    Task<int> DeleteAsync(NotificationDeleteModel model);
    Task<int> FactoryResetAsync();
}
