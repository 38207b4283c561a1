/*
 * Records loans between the signed-in user and a counterparty, who may be another registered user
 * or only an entry in the user's contact list. Before a lend is added or edited, the counterparty
 * is resolved to a user contact, which is created when needed, and written into whichever side the
 * current user does not occupy. Each side that has a user id then gets a rate multiplier and,
 * after the lend is saved, a notification. Every query and ownership check uses the user id read
 * from the HTTP context in the constructor, and deletes only change the record status.
 */
using ExpSplit.DataLayer;
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Managers.Helper;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Managers
{
    public class LendManager : ILendManager
    {
        #region Constructure
        private readonly ILogger _logger;
        private readonly IUnitOfWork _unitOfWork;
        private readonly ILendRepository _lendRepository;
        private readonly IUserContactRepository _userContactRepository;
        private readonly INotificationRepository _notificationRepository;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IUserSettingRepository _userSettingRepository;
        private readonly IExchangeRateRepository _exchangeRateRepository;
        private readonly UserManager<User> _userManager;
        /// <summary>
        /// Id of the signed-in user taken from the request claims, or an empty string when there is
        /// no HTTP context or user; it decides which side of a lend is the caller and who may edit
        /// or delete.
        /// </summary>
        private readonly string _userId;

        public LendManager(
            ILogger<LendManager> logger,
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            ILendRepository lendRepository,
            IUserContactRepository userContactRepository,
            UserManager<User> userManager,
            INotificationRepository notificationRepository,
            ICurrencyRepository currencyRepository,
            IUserSettingRepository userSettingRepository,
            IExchangeRateRepository exchangeRateRepository)
        {
            _logger = logger;
            _unitOfWork = unitOfWork;
            _lendRepository = lendRepository;
            _userContactRepository = userContactRepository;
            _notificationRepository = notificationRepository;
            _userManager = userManager;
            _currencyRepository = currencyRepository;
            _userSettingRepository = userSettingRepository;
            _exchangeRateRepository = exchangeRateRepository;
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }
        #endregion

        #region Domain
        /// <summary>
        /// Creates a lend and returns its new Id. The steps run in a fixed order: resolve the
        /// counterparty, fill the caller's side, compute multipliers, save the lend, then load
        /// names and save notifications.
        /// </summary>
        public async Task<int> AddAsync(LendAddModel model)
        {
            // Runs before the caller's own id is filled in below, so the caller's still-empty side
            // can also satisfy the check that triggers contact resolution.
            await UpdateUserContactId(model);
            // IsLender picks the caller's role: true makes the caller the lender, otherwise the
            // borrower, and the other side comes from the contact.
            if (model.IsLender) model.LenderUserId = _userId; else model.BorrowerUserId = _userId;

            // A multiplier is looked up only for a side backed by a user account, from that user's
            // settings and the lend's currency and date; a contact-only side keeps null.
            decimal? borrowerDefaultRateMultiplier = model.BorrowerUserId != null ? await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, model.BorrowerUserId, model.CurrencyId, model.LendDate) : null;
            decimal? lenderDefaultRateMultiplier = model.LenderUserId != null ? await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, model.LenderUserId, model.CurrencyId, model.LendDate) : null;

            var entity = LendFactory.Create(model, _userId, borrowerDefaultRateMultiplier, lenderDefaultRateMultiplier);
            await _lendRepository.AddAsync(entity);
            // Saved here so the lend has its Id before the notification projection is queried and
            // the notifications reference it.
            await _unitOfWork.SaveChangesAsync();

            var currency = await _currencyRepository.GetSymbolById(model.CurrencyId);
            var notifications = new List<Notification>();

            var lendForNotification = await _lendRepository.GetForNotificationById(entity.Id);
            // Prefers the registered user's name and falls back to the display name held for a
            // contact.
            var lenderName = lendForNotification?.LenderUserName ?? lendForNotification.DisplayLenderUserName;
            // Notifications go only to sides with a user id; a party known only as a contact gets
            // none, so the list can hold zero, one or two entries.
            if (entity.LenderUserId != null)
            {
                notifications.Add(NotificationFactory.LendLenderAdd(entity.LenderUserId, entity.Id, lenderName, entity.Amount, currency.Symbol, model.DueDate));
            }

            var borrowerName = lendForNotification?.BorrowerUserName ?? lendForNotification.DisplayBorrowerUserName;
            if (entity.BorrowerUserId != null)
            {
                notifications.Add(NotificationFactory.LendBorrowerAdd(entity.BorrowerUserId, entity.Id, borrowerName, entity.Amount, model.DueDate, currency.Symbol));
            }

            await _notificationRepository.AddRangeAsync(notifications);
            // This second save stores the notifications; by this point the lend itself is already
            // stored.
            await _unitOfWork.SaveChangesAsync();

            return entity.Id;
        }

        /// <summary>
        /// Updates a lend the caller created and returns its Id, or 0 when it is missing or was
        /// created by someone else. Counterparty resolution and multipliers work as in AddAsync,
        /// and the notifications use the edit variants.
        /// </summary>
        public async Task<int> EditAsync(LendEditModel model)
        {
            await UpdateUserContactId(model);
            if (model.IsLender) model.LenderUserId = _userId; else model.BorrowerUserId = _userId;

            var entity = await _lendRepository.GetAsync(model.Id);

            if (entity != null && entity.CreatedBy == _userId)
            {
                decimal? borrowerDefaultRateMultiplier = model.BorrowerUserId != null ? await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, model.BorrowerUserId, model.CurrencyId, model.LendDate) : null;
                decimal? lenderDefaultRateMultiplier = model.LenderUserId != null ? await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, model.LenderUserId, model.CurrencyId, model.LendDate) : null;

                // Multipliers are recomputed on every edit, since currency, date or parties may
                // have changed in the model.
                LendFactory.Update(model, entity, _userId, borrowerDefaultRateMultiplier, lenderDefaultRateMultiplier);
                _lendRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                var currency = await _currencyRepository.GetSymbolById(model.CurrencyId);
                var notifications = new List<Notification>();

                var lendForNotification = await _lendRepository.GetForNotificationById(entity.Id);
                var lenderName = lendForNotification?.LenderUserName ?? lendForNotification.DisplayLenderUserName;
                if (entity.LenderUserId != null)
                {
                    notifications.Add(NotificationFactory.LendLenderEdit(entity.LenderUserId, entity.Id, lenderName, entity.Amount, currency.Symbol, model.DueDate));
                }

                var borrowerName = lendForNotification?.BorrowerUserName ?? lendForNotification.DisplayBorrowerUserName;
                if (entity.BorrowerUserId != null)
                {
                    notifications.Add(NotificationFactory.LendBorrowerEdit(entity.BorrowerUserId, entity.Id, borrowerName, entity.Amount, model.DueDate, currency.Symbol));
                }

                await _notificationRepository.AddRangeAsync(notifications);
                await _unitOfWork.SaveChangesAsync();

                return entity.Id;
            }
            return 0;
        }

        public async Task<LendEditDto> GetForEditAsync(int id) => await _lendRepository.GetForEditAsync(id, _userId);

        public async Task<TableDto<LendListItemDto>> GetListAsync(LendFilterModel model) => await _lendRepository.GetListAsync(model, _userId);

        public async Task<LendDetailDto> GetDetailAsync(int id) => await _lendRepository.GetDetailAsync(id, _userId);

        /// <summary>
        /// WillGet is the caller's total as lender and WillPay as borrower, each from its own
        /// repository query run one after the other.
        /// </summary>
        public async Task<OverviewDto> GetOverviewAsync() => new OverviewDto
        {
            WillGet = await _lendRepository.GetLendOverviewAsync(_userId),
            WillPay = await _lendRepository.GetBorrowOverviewAsync(_userId)
        };

        public async Task<List<LendListItemDto>> GetContactLendAsync(int? contactId, string? contactUserId) => await _lendRepository.GetContactLendAsync(contactId, contactUserId, _userId);

        /// <summary>
        /// Recomputes the caller's stored multipliers on all of the caller's lends and returns true
        /// once saved; errors are logged and rethrown, so false is never returned.
        /// </summary>
        public async Task<bool> UpdateAllDefaultRateMultiplier()
        {
            try
            {
                var lends = await _lendRepository.GetAllUserLends(_userId);
                foreach (var lend in lends)
                {
                    // Only the caller's own side is refreshed and the counterparty's multiplier is
                    // left as stored; when the caller is both lender and borrower, both are
                    // updated.
                    if (lend.LenderUserId == _userId)
                    {
                        lend.LenderDefaultRateMultiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, _userId, lend.CurrencyId, lend.LendDate);
                    }
                    if (lend.BorrowerUserId == _userId)
                    {
                        lend.BorrowerDefaultRateMultiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, _userId, lend.CurrencyId, lend.LendDate);
                    }
                }
                _lendRepository.EditRange(lends);
                // Uses the synchronous save, unlike the other methods in this class.
                _unitOfWork.SaveChanges();

                return true;
            }
            catch (Exception ex)
            {
                _logger.LogError("UpdateAllDefaultRateMultiplier Error: " + ex.Message);
                throw;
            }
        }
        #endregion

        #region Action
        /// <summary>
        /// Soft-deletes a lend the caller created, returning its id, or 0 when it is not found or
        /// not owned.
        /// </summary>
        public async Task<int> DeleteAsync(int id)
        {
            var entity = await _lendRepository.GetAsync(id);
            if (entity != null && entity.CreatedBy == _userId)
            {
                entity.Status = RecordStatus.Deleted;
                _lendRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                return id;
            }
            return 0;
        }
        #endregion

        #region Test
        /// <summary>
        /// Removes all of the caller's lends through the repository and returns the repository's
        /// result after saving.
        /// </summary>
        public async Task<int> FactoryResetAsync()
        {
            var result = await _lendRepository.DeleteAllAsync(_userId);
            await _unitOfWork.SaveChangesAsync();
            return result;
        }
        #endregion

        #region Private
        /// <summary>
        /// Resolves the counterparty from model.Contact into a user contact and copies its ids into
        /// the model. Nothing happens when both sides already have a user id or contact id, or when
        /// no contact is supplied.
        /// </summary>
        private async Task UpdateUserContactId(LendModel model)
        {
            if (model.BorrowerUserId == null && !model.BorrowerUserContactId.HasValue ||
                model.LenderUserId == null && !model.LenderUserContactId.HasValue)
            {
                if (model.Contact != null)
                {
                    try
                    {
                        // Contacts are matched by ContactId within the caller's own contact list;
                        // a missing ContactId is looked up as an empty string.
                        var userContactExists = await _userContactRepository.IsExistByContactId(model.Contact.ContactId ?? "", _userId);
                        if (userContactExists)
                        {
                            // If the existence check passes but this fetch returns null, the model
                            // is left unchanged.
                            var userContactEntity = await _userContactRepository.GetByContactId(model.Contact.ContactId ?? "", _userId);
                            if (userContactEntity != null)
                            {
                                UpdateLenderBorrower(model, userContactEntity);
                            }
                        }
                        else
                        {
                            string? contactUserId = null;
                            if (model.Contact?.PhoneNumber != null)
                            {
                                // A new contact is linked to a registered user whose phone number
                                // matches exactly; with no match the contact has no user id and
                                // that side of the lend stays without a user.
                                var contactUser = await _userManager.Users.FirstOrDefaultAsync(x => x.PhoneNumber == model.Contact.PhoneNumber);
                                if (contactUser != null)
                                {
                                    contactUserId = contactUser.Id;
                                }
                            }

                            var userContactEntity = UserContactFactory.Create(model.Contact, contactUserId, _userId);
                            await _userContactRepository.AddAsync(userContactEntity);
                            // Saved at once so the new contact has its Id before it is copied into
                            // the model.
                            await _unitOfWork.SaveChangesAsync();

                            UpdateLenderBorrower(model, userContactEntity);
                        }
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError("UpdateUserContactId Error: " + ex.Message);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the contact into the side opposite the caller, so lending makes the contact the
        /// borrower. A contact without ContactUserId sets that user id to null but still sets the
        /// contact id.
        /// </summary>
        private void UpdateLenderBorrower(LendModel model, UserContact? entity)
        {
            try
            {
                if (model.IsLender)
                {
                    model.BorrowerUserId = entity?.ContactUserId;
                    model.BorrowerUserContactId = entity?.Id;
                }
                else
                {
                    model.LenderUserId = entity?.ContactUserId;
                    model.LenderUserContactId = entity?.Id;
                }
            }
            catch (Exception ex)
            {
                _logger.LogError("UpdateLenderBorrower Error: " + ex.Message);
                throw;
            }
        }
        #endregion
    }
}
