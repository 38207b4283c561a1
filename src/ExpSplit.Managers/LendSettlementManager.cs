/*
 * Records settlement amounts against an existing lend and notifies both parties when they have
 * user accounts. Adding reads the parent lend for its currency and parties, saves the settlement,
 * then saves notifications in a second step. Editing compares the new amount with the stored one
 * before overwriting it, and edit and delete are limited to the user who created the settlement.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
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
    public class LendSettlementManager : ILendSettlementManager
    {
        #region Constructure
        private readonly IUnitOfWork _unitOfWork;
        private readonly ILendRepository _lendRepository;
        private readonly ILendSettlementRepository _lendSettlementRepository;
        private readonly INotificationRepository _notificationRepository;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IUserSettingRepository _userSettingRepository;
        private readonly IExchangeRateRepository _exchangeRateRepository;
        /// <summary>
        /// Caller id from the request claims, empty when there is none; compared with CreatedBy for
        /// edit and delete.
        /// </summary>
        private readonly string _userId;

        public LendSettlementManager(
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            ILendRepository lendRepository,
            ILendSettlementRepository lendSettlementRepository,
            INotificationRepository notificationRepository,
            ICurrencyRepository currencyRepository,
            IUserSettingRepository userSettingRepository,
            IExchangeRateRepository exchangeRateRepository)
        {
            _unitOfWork = unitOfWork;
            _lendRepository = lendRepository;
            _lendSettlementRepository = lendSettlementRepository;
            _notificationRepository = notificationRepository;
            _currencyRepository = currencyRepository;
            _userSettingRepository = userSettingRepository;
            _exchangeRateRepository = exchangeRateRepository;
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }
        #endregion

        #region Domain
        /// <summary>
        /// Adds a settlement to model.LendId and returns its Id; the lend is loaded first so its
        /// currency and party ids are at hand for the notifications.
        /// </summary>
        public async Task<int> AddAsync(LendSettlementAddModel model)
        {
            var lend = await _lendRepository.GetAsync(model.LendId);

            var entity = LendSettlementFactory.Create(model, _userId);
            await _lendSettlementRepository.AddAsync(entity);
            // Saved before notifying so the settlement has its Id, which is returned after the
            // notifications are saved.
            await _unitOfWork.SaveChangesAsync();

            var notifications = new List<Notification>();
            var lendForNotification = await _lendRepository.GetForNotificationById(entity.LendId);
            var currency = await _currencyRepository.GetSymbolById(lend.CurrencyId);

            var lenderName = lendForNotification.LenderUserName ?? lendForNotification.DisplayLenderUserName;
            // Both registered parties receive the same LendSettlementAdd notification, each with
            // their own name; a contact-only side is skipped.
            if (lend.LenderUserId != null)
            {
                notifications.Add(NotificationFactory.LendSettlementAdd(lend.LenderUserId, entity.LendId, lenderName, entity.SettlementAmount, currency.Symbol));
            }

            var borrowerName = lendForNotification.BorrowerUserName ?? lendForNotification.DisplayBorrowerUserName;
            if (lend.BorrowerUserId != null)
            {
                notifications.Add(NotificationFactory.LendSettlementAdd(lend.BorrowerUserId, entity.LendId, borrowerName, entity.SettlementAmount, currency.Symbol));
            }

            await _notificationRepository.AddRangeAsync(notifications);
            await _unitOfWork.SaveChangesAsync();

            return entity.Id;
        }

        /// <summary>
        /// Changes a settlement the caller created and returns its Id, or 0 when it is not found or
        /// not owned.
        /// </summary>
        public async Task<int> EditAsync(LendSettlementEditModel model)
        {
            var entity = await _lendSettlementRepository.GetAsync(model.Id);
            if (entity != null && entity.CreatedBy == _userId)
            {
                var notifications = new List<Notification>();
                var lendForNotification = await _lendRepository.GetForNotificationById(entity.LendId);
                // Falls back to currency id 0 when the lend projection is missing; in that case no
                // notification is built below.
                var currencyId = lendForNotification?.CurrencyId ?? 0;
                var currency = await _currencyRepository.GetSymbolById(currencyId);
                var lenderName = lendForNotification?.LenderUserName ?? lendForNotification?.DisplayLenderUserName;
                var borrowerName = lendForNotification?.BorrowerUserName ?? lendForNotification?.DisplayBorrowerUserName;
                // Notifications are built before LendSettlementFactory.Update so
                // entity.SettlementAmount still holds the old value: changing 50 to 80 tells each
                // registered party about 50 and 80, while an unchanged amount adds nothing and an
                // empty list is saved.
                if (lendForNotification != null && model.SettlementAmount != entity.SettlementAmount)
                {
                    if (lendForNotification.LenderUserId != null)
                    {
                        notifications.Add(NotificationFactory.LendSettlementEdit(lendForNotification.LenderUserId, entity.LendId, lenderName, entity.SettlementAmount, model.SettlementAmount, currency.Symbol));
                    }
                    if (lendForNotification.BorrowerUserId != null)
                    {
                        notifications.Add(NotificationFactory.LendSettlementEdit(lendForNotification.BorrowerUserId, entity.LendId, borrowerName, entity.SettlementAmount, model.SettlementAmount, currency.Symbol));
                    }
                }

                LendSettlementFactory.Update(model, entity);
                _lendSettlementRepository.Edit(entity);
                // The settlement is saved first and the notifications follow in a separate save.
                await _unitOfWork.SaveChangesAsync();

                await _notificationRepository.AddRangeAsync(notifications);
                await _unitOfWork.SaveChangesAsync();

                return entity.Id;
            }
            return 0;
        }

        public async Task<LendSettlementEditDto> GetForEditAsync(int id) => await _lendSettlementRepository.GetForEditAsync(id);
        #endregion

        #region Action
        /// <summary>
        /// Soft-deletes by setting the status to Deleted; only the creator may do so, and the
        /// result is the id or 0.
        /// </summary>
        public async Task<int> DeleteAsync(int id)
        {
            var entity = await _lendSettlementRepository.GetAsync(id);
            if (entity != null && entity.CreatedBy == _userId)
            {
                entity.Status = RecordStatus.Deleted;
                _lendSettlementRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                return id;
            }
            return 0;
        }
        #endregion
    }
}
