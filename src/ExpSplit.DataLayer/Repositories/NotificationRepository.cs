/*
 * Reads and stages changes to a user's notifications, using a Deleted status as a soft delete that
 * every lookup except GetDeletedAsync filters out. The add, edit and delete methods call no save,
 * so their changes stay tracked in the shared context until it is saved. GetNotificationsAsync
 * builds the feed by splitting one user's notifications into the current calendar month and
 * everything else, with a count of unseen items.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Utilities;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ExpSplit.DataLayer.Repositories
{
    public class NotificationRepository : INotificationRepository
    {
        private readonly DataContext _dataContext;

        public NotificationRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(Notification notification)
        {
            await _dataContext.Notifications.AddAsync(notification);
        }

        public void Edit(Notification notification)
        {
            _dataContext.Notifications.Update(notification);
        }

        public async Task AddRangeAsync(List<Notification> notifications)
        {
            await _dataContext.Notifications.AddRangeAsync(notifications);
        }
        public void EditRange(IList<Notification> notification)
        {
            _dataContext.Notifications.UpdateRange(notification);
        }
        public async Task<Notification> GetAsync(int id)
        {
            return await _dataContext.Notifications.FirstOrDefaultAsync(x => id == x.Id && x.Status != Constants.Status.Deleted);
        }
        /// <summary>
        /// The id list is translated into an IN condition; an empty list matches nothing and
        /// returns an empty list, and ids that do not exist are simply absent from the result.
        /// </summary>
        public async Task<IList<Notification>> GetAsync(IEnumerable<int> ids)
        {
            return await _dataContext.Notifications.Where(x => ids.Contains(x.Id) && x.Status != Constants.Status.Deleted).ToListAsync();
        }
        /// <summary>
        /// Mirror of GetAsync that returns a notification only when it is soft-deleted.
        /// </summary>
        public async Task<Notification> GetDeletedAsync(int id)
        {
            return await _dataContext.Notifications.FirstOrDefaultAsync(x => id == x.Id && x.Status == Constants.Status.Deleted);
        }
        /// <summary>
        /// Returns tracked entities, so changing Seen on them and saving the context persists the
        /// change.
        /// </summary>
        public async Task<List<Notification>> GetAllUnseenAsync(string userId)
        {
            return await _dataContext.Notifications.Where(x => x.UserId == userId && !x.Seen && x.Status != Constants.Status.Deleted).ToListAsync();
        }
        /// <summary>
        /// When type is All, the type condition is true for every row, so all types are included;
        /// otherwise only that type is returned.
        /// </summary>
        public async Task<GetNotificationDto> GetNotificationsAsync(Constants.NotificationType type, string userId)
        {
            // One timestamp is read up front so that both lists split against the same month and
            // year.
            DateTime currentDate = AppUtility.GetDateTime();
            // UnseenCount covers every month, not just the current one, and is filtered by the
            // same type.
            return new GetNotificationDto
            {
                UnseenCount = _dataContext.Notifications.Where(x => (type == Constants.NotificationType.All || x.Type == type) && !x.Seen && x.UserId == userId && x.Status != Constants.Status.Deleted).Count(),
                ThisMonth = await _dataContext.Notifications.Where(x => (type == Constants.NotificationType.All || x.Type == type) && x.UserId == userId && x.Status != Constants.Status.Deleted && x.CreatedOn.Value.Month == currentDate.Month && x.CreatedOn.Value.Year == currentDate.Year)
                    .Select(notification => new NotificationDto
                    {
                        Id = notification.Id,
                        Type = (int)notification.Type,
                        UserId = notification.UserId,
                        ImageSrc = notification.ImageSrc,
                        Subject = notification.Subject,
                        SubjectParams = notification.SubjectParams,
                        Message = notification.Message,
                        MessageParams = notification.MessageParams,
                        Seen = notification.Seen,
                        RedirectTo = notification.RedirectTo,
                        CreatedOn = notification.CreatedOn
                    }).OrderByDescending(x => x.CreatedOn).ToListAsync(),
                Earlier = await _dataContext.Notifications.Where(x => (type == Constants.NotificationType.All || x.Type == type) && x.UserId == userId && x.Status != Constants.Status.Deleted && (x.CreatedOn.Value.Month != currentDate.Month || x.CreatedOn.Value.Year != currentDate.Year))
                    .Select(notification => new NotificationDto
                    {
                        Id = notification.Id,
                        Type = (int)notification.Type,
                        UserId = notification.UserId,
                        ImageSrc = notification.ImageSrc,
                        Subject = notification.Subject,
                        SubjectParams = notification.SubjectParams,
                        Message = notification.Message,
                        MessageParams = notification.MessageParams,
                        Seen = notification.Seen,
                        RedirectTo = notification.RedirectTo,
                        CreatedOn = notification.CreatedOn
                    }).OrderByDescending(x => x.CreatedOn).ToListAsync()
            };
        }
        /// <summary>
        /// Hard-deletes every notification for the user, soft-deleted ones included, and returns
        /// how many were loaded for removal; that count is known before any save happens.
        /// </summary>
        public async Task<int> DeleteAllAsync(string userId)
        {
            var notifications = await _dataContext.Notifications.Where(x => x.UserId == userId).ToListAsync();

            _dataContext.RemoveRange(notifications);

            return notifications.Count;
        }
    }
}
