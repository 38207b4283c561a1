/*
 * Manages the signed-in user's expenses and records a notification for each change, for the owner
 * and for each participant with a matching account. Add and edit first compute a default rate
 * multiplier through CommonHelper, using the user's settings, the expense currency and the
 * exchange rates for the expense date, then pass it to ExpenseFactory. After each write is
 * committed, the currency symbol is loaded to build the notifications, which are saved one at a
 * time. Edit and delete act only when the expense's UserId matches the id taken from the HTTP
 * context, and deletion only changes the status. Reads, dashboard totals and the factory reset are
 * all scoped to that same user id.
 */
using ExpSplit.DataLayer;
using ExpSplit.Dtos;
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Managers.Helper;
using ExpSplit.Models;
using ExpSplit.Utilities;
using static ExpSplit.Utilities.Constants;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Security.Claims;

namespace ExpSplit.Managers
{
    public class ExpenseManager : IExpenseManager
    {
        private readonly ILogger _logger;
        private readonly IUnitOfWork _unitOfWork;
        private readonly IExpenseRepository _expenseRepository;
        private readonly INotificationRepository _notificationRepository;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IUserSettingRepository _userSettingRepository;
        private readonly IExchangeRateRepository _exchangeRateRepository;
        private readonly UserManager<User> _userManager;


        private readonly string _userId;

        public ExpenseManager(
            ILogger<SeedManager> logger,
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            IExpenseRepository expenseRepository,
            INotificationRepository notificationRepository,
            ICurrencyRepository currencyRepository,
            IUserSettingRepository userSettingRepository,
            IExchangeRateRepository exchangeRateRepository,
            UserManager<User> userManager)
        {
            _logger = logger;
            _unitOfWork = unitOfWork;
            _expenseRepository = expenseRepository;
            _notificationRepository = notificationRepository;
            _currencyRepository = currencyRepository;
            _userSettingRepository = userSettingRepository;
            _exchangeRateRepository = exchangeRateRepository;
            // The id is taken once per instance from the request's user. It becomes an empty
            // string when no HTTP context or user is present.
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
            _userManager = userManager;
        }

        public async Task<int> AddAsync(ExpenseAddModel model)
        {
            // When the model has no ExpenseDate, the current time from AppUtility.GetDateTime()
            // decides which rate applies. The multiplier is nullable and is passed to the factory
            // as it is.
            decimal? defaultRateMultiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, _userId, model.CurrencyId, model.ExpenseDate ?? AppUtility.GetDateTime());
            Entities.Expense entity = ExpenseFactory.Create(model, _userId, defaultRateMultiplier);
            await _expenseRepository.AddAsync(entity);
            // The expense is saved before any notification is built, so the notifications can
            // carry the stored expense's entity.Id.
            await _unitOfWork.SaveChangesAsync();

            Entities.Currency currency = await _currencyRepository.GetSymbolById(model.CurrencyId);
            // The owner's notification uses the amount held on the entity after the factory has
            // run, together with the currency symbol.
            Entities.Notification notification = NotificationFactory.ExpenseAdd(userId: _userId, expenseId: entity.Id, amount: entity.Amount, symbol: currency.Symbol);
            await _notificationRepository.AddAsync(notification);
            await _unitOfWork.SaveChangesAsync();

            // A null Participants collection is replaced with an empty list, so an expense without
            // participants simply skips the loop.
            entity.Participants ??= new List<Entities.ExpenseParticipant>();
            foreach (Entities.ExpenseParticipant participant in entity.Participants)
            {
                // Each participant's UserId is looked up among the Identity users, and
                // participants with no matching account get no notification.
                var user = await _userManager.Users.FirstOrDefaultAsync(x => x.Id == participant.UserId);
                if (user != null)
                {
                    Entities.Notification notificationGroupExpense = NotificationFactory.UserGroupExpenseAdd(participant: participant, user: user, amount: entity.Amount, symbol: currency.Symbol);
                    await _notificationRepository.AddAsync(notificationGroupExpense);
                    // Saving inside the loop commits one notification per participant. A failure
                    // part way through leaves the earlier notifications already stored.
                    await _unitOfWork.SaveChangesAsync();

                }
            }

            return entity.Id;
        }

        public async Task<int> EditAsync(ExpenseEditModel model)
        {
            Entities.Expense entity = await _expenseRepository.GetAsync(model.Id);
            // An expense owned by another user is handled like a missing one: it returns 0 with no
            // changes and no notifications.
            if (entity != null && entity.UserId == _userId)
            {
                // The multiplier is recomputed from the edited currency and date, using the
                // current time when the date is absent.
                decimal? defaultRateMultiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, _userId, model.CurrencyId, model.ExpenseDate ?? AppUtility.GetDateTime());
                ExpenseFactory.Update(model, entity, _userId, defaultRateMultiplier);
                _expenseRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                Entities.Currency currency = await _currencyRepository.GetSymbolById(model.CurrencyId);
                Entities.Notification notification = NotificationFactory.ExpenseEdit(userId: _userId, expenseId: entity.Id, amount: entity.Amount, symbol: currency.Symbol);
                _notificationRepository.Edit(notification);
                await _unitOfWork.SaveChangesAsync();

                // Each participant with a matching Identity user gets a new UserGroupExpenseEdit
                // notification, added and saved one at a time.
                foreach (Entities.ExpenseParticipant participant in entity.Participants)
                {
                    var user = await _userManager.Users.FirstOrDefaultAsync(x => x.Id == participant.UserId);
                    if (user != null)
                    {
                        Entities.Notification notificationGroupExpense = NotificationFactory.UserGroupExpenseEdit(participant: participant, user: user, amount: entity.Amount, symbol: currency.Symbol);
                        await _notificationRepository.AddAsync(notificationGroupExpense);
                        await _unitOfWork.SaveChangesAsync();

                    }
                }

                return entity.Id;


            }
            return 0;

        }
        public async Task<ExpenseEditDto> GetForEditAsync(int id)
        {
            return await _expenseRepository.GetForEditAsync(id, _userId);
        }
        public async Task<ExpenseDetailDto> GetDetailAsync(int id)
        {
            return await _expenseRepository.GetDetailAsync(id, _userId);
        }

        public async Task<TableDto<ExpenseListItemDto>> GetListAsync(ExpenseFilterModel model)
        {
            return await _expenseRepository.GetListAsync(model, _userId);
        }

        public async Task<List<ExpenseCategoryWiseItemDto>> GetCategoryWiseExpenseAsync(TimePeriod timePeriod)
        {
            return await _expenseRepository.GetCategoryWiseExpenseAsync(timePeriod, _userId);
        }
        public async Task<List<ExpenseMonthlyWiseItemDto>> GetMonthlyWiseExpenseAsync(int year)
        {
            return await _expenseRepository.GetMonthlyWiseExpenseAsync(year, _userId);
        }

        public async Task<OverviewDto> GetOverviewAsync()
        {
            // WillGet and WillPay are awaited one after the other inside the initializer. Each is
            // a separate repository call for the current user.
            return new OverviewDto()
            {
                WillGet = await _expenseRepository.GetWillGetAsync(_userId),
                WillPay = await _expenseRepository.GetWillPayAsync(_userId)
            };
        }

        public async Task<List<UserContactExpenseListDto>> GetContactExpenseAsync(int? contactId, string? contactUserId)
        {
            // Either contactId or contactUserId may be null. Both go to the repository with the
            // current user id, and the repository decides how they are used.
            return await _expenseRepository.GetContactExpenseAsync(contactId, contactUserId, _userId);

        }
        public async Task<bool> UpdateAllDefaultRateMultiplier()
        {
            try
            {
                // Every expense of the current user is reloaded and given a multiplier from its
                // own currency and ExpenseDate. This brings the stored values in line with the
                // user's current settings and the stored rates.
                var expenses = await _expenseRepository.GetAllUserExpense(_userId);
                foreach (var expense in expenses)
                {
                    expense.DefaultRateMultiplier = await CommonHelper.GetDefaultRateMultiplierAsync(_userSettingRepository, _currencyRepository, _exchangeRateRepository, _userId, expense.CurrencyId, expense.ExpenseDate);
                }
                // All updated expenses are marked in one EditRange call and committed by a single
                // synchronous SaveChanges.
                _expenseRepository.EditRange(expenses);
                _unitOfWork.SaveChanges();

                return true;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged before rethrowing, so callers still see the
                // failure. The method therefore either returns true or throws; it never returns
                // false.
                _logger.LogError($"UpdateAllDefaultRateMultiplier Error: {ex.Message}");
                throw;
            }
        }

        public async Task<int> DeleteAsync(int id)
        {
            Entities.Expense entity = await _expenseRepository.GetAsync(id);
            if (entity != null && entity.UserId == _userId)
            {
                // This is a soft delete: the expense keeps its row and only its Status changes to
                // RecordStatus.Deleted.
                entity.Status = RecordStatus.Deleted;
                _expenseRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();

                // There is no model here, so the currency comes from the stored entity. Its symbol
                // goes into the delete notification along with the description and amount.
                var currency = await _currencyRepository.GetSymbolById(entity.CurrencyId);
                Entities.Notification notification = NotificationFactory.ExpenseDelete(userId: _userId, expenseId: entity.Id, description: entity.Description, amount: entity.Amount, symbol: currency.Symbol);
                await _notificationRepository.AddAsync(notification);
                await _unitOfWork.SaveChangesAsync();

                // Each participant with a matching Identity user gets a UserGroupExpenseDelete
                // notification, saved one by one.
                foreach (Entities.ExpenseParticipant participant in entity.Participants)
                {
                    var user = await _userManager.Users.FirstOrDefaultAsync(x => x.Id == participant.UserId);
                    if (user != null)
                    {
                        Entities.Notification notificationGroupExpense = NotificationFactory.UserGroupExpenseDelete(participant: participant, user: user, amount: entity.Amount, symbol: currency.Symbol);
                        await _notificationRepository.AddAsync(notificationGroupExpense);
                        await _unitOfWork.SaveChangesAsync();

                    }
                }
                return id;
            }
            return 0;

        }
        public async Task<int> FactoryResetAsync()
        {
            // Removes all of the current user's expenses through the repository and returns the
            // repository's result after the commit.
            var result = await _expenseRepository.DeleteAllAsync(_userId);
            await _unitOfWork.SaveChangesAsync();
            return result;
        }

    }
}
