/*
 * Lets the signed-in user list, mark as read and delete their own notifications. Each change loads
 * the notifications, checks or filters them by the UserId taken from the HTTP context, edits flags
 * or status in memory and saves through the unit of work. Deleting changes the status rather than
 * removing rows.
 */
using ExpSplit.DataLayer;
using ExpSplit.Dtos;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.Extensions.Logging;

namespace ExpSplit.Managers
{
    public class NotificationManager : INotificationManager
    {
        #region Constructure
        private readonly ILogger _logger;
        private readonly IUnitOfWork _unitOfWork;
        private readonly INotificationRepository _notificationRepository;
        private readonly UserManager<User> _userManager;
        private readonly string _userId;
        public NotificationManager(
            ILogger<SeedManager> logger,
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            INotificationRepository notificationRepository,
            UserManager<User> userManager)
        {
            _logger = logger;
            _unitOfWork = unitOfWork;
            _notificationRepository = notificationRepository;
            _userManager = userManager;
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }
        #endregion

        #region Domain
        public async Task<GetNotificationDto> GetNotificationsAsync(Constants.NotificationType type)
        {
            return await _notificationRepository.GetNotificationsAsync(type, _userId);
        }
        #endregion

        #region Action
        /// <summary>
        /// Marks one notification as seen when it belongs to the caller; returns its id, or 0 when
        /// it is not found or belongs to someone else.
        /// </summary>
        public async Task<int> MakeAsReadAsync(int id)
        {
            var entity = await _notificationRepository.GetAsync(id);
            if (entity != null && entity.UserId == _userId)
            {
                entity.Seen = true;
                _notificationRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                return id;
            }
            return 0;
        }

        /// <summary>
        /// Marks every unseen notification of the caller as seen and returns how many were changed,
        /// so three unseen give 3 and none gives 0.
        /// </summary>
        public async Task<int> MakeAsReadAllAsync()
        {
            var entities = await _notificationRepository.GetAllUnseenAsync(_userId);
            if (entities != null)
            {
                foreach (var notification in entities)
                    notification.Seen = true;
                _notificationRepository.EditRange(entities);

                await _unitOfWork.SaveChangesAsync();

                return entities.Count;
            }
            return 0;
        }

        /// <summary>
        /// Takes a notification from GetDeletedAsync and, when the caller owns it, sets its status
        /// to Deleting; returns the id or 0.
        /// </summary>
        public async Task<int> UndoNotificationAsync(int id)
        {
            var entity = await _notificationRepository.GetDeletedAsync(id);
            if (entity != null && entity.UserId == _userId)
            {
                entity.Status = Constants.RecordStatus.Deleting;
                _notificationRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                return id;
            }
            return 0;
        }
        public async Task<int> DeleteAsync(NotificationDeleteModel model)
        {
            // Requested ids that belong to other users are dropped before any change: for Ids 4, 5
            // and 6 with 6 owned by someone else, two notifications are marked Deleted and 2 is
            // returned.
            var entities = (await _notificationRepository.GetAsync(model.Ids)).Where(x => x.UserId == _userId).ToList();
            if (entities != null && entities.Any())
            {
                foreach (var notification in entities)
                    notification.Status = Constants.RecordStatus.Deleted;

                _notificationRepository.EditRange(entities);

                await _unitOfWork.SaveChangesAsync();

                return entities.Count;
            }
            return 0;
        }
        #endregion

        #region Test
        /// <summary>
        /// Removes all of the caller's notifications through the repository and returns its result
        /// after saving.
        /// </summary>
        public async Task<int> FactoryResetAsync()
        {
            var result = await _notificationRepository.DeleteAllAsync(_userId);
            await _unitOfWork.SaveChangesAsync();
            return result;
        }
        #endregion
    }
}
