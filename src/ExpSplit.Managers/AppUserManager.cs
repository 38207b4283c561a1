/*
 * Manages the settings record for each user. AddAsync creates a record from the configured default
 * language and currency, EditAsync updates one, and the read methods pass straight through to the
 * settings repository. The current user's id is read once from the HTTP context when the manager
 * is built. That id scopes EditAsync and GetUserSettingAsync, while AddAsync and
 * IsUserSettingExistAsync take the user id as an argument. Each write goes through the repository
 * and is committed by a single SaveChangesAsync on the unit of work.
 */
using ExpSplit.Entities;
using ExpSplit.Factories;
using ExpSplit.Infrastructure;
using ExpSplit.Infrastructure.Managers;
using ExpSplit.Infrastructure.Respositories;
using ExpSplit.Models;
using ExpSplit.Utilities;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using System.Security.Claims;

namespace ExpSplit.Managers
{
    public class AppUserManager : IAppUserManager
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IConfiguration _configuration;
        private readonly ILanguageRepository _languageRepository;
        private readonly ICurrencyRepository _currencyRepository;
        private readonly IUserSettingRepository _userSettingRepository;
        private readonly string _userId;
        public AppUserManager(
            IHttpContextAccessor contextAccessor,
            IUnitOfWork unitOfWork,
            IConfiguration configuration,
            ILanguageRepository languageRepository,
            ICurrencyRepository currencyRepository,
            IUserSettingRepository userSettingRepository)
        {
            _unitOfWork = unitOfWork;
            _configuration = configuration;
            _languageRepository = languageRepository;
            _currencyRepository = currencyRepository;
            _userSettingRepository = userSettingRepository;
            // The id is resolved once per instance. When there is no HTTP context or user, it
            // becomes an empty string rather than null.
            _userId = contextAccessor.HttpContext?.User?.GetUserId() ?? "";
        }

        public async Task<int> AddAsync(string userId)
        {

            // Both defaults are looked up by the symbols stored under AppSettings:DefaultLanguage
            // and AppSettings:DefaultCurrency. If either one does not resolve, no setting is
            // created and -1 is returned instead of an id.
            Language? defaultLanguage = await _languageRepository.GetBySymbolAsync(_configuration["AppSettings:DefaultLanguage"]);
            Currency? defaultCurrency = await _currencyRepository.GetBySymbolAsync(_configuration["AppSettings:DefaultCurrency"]);

            if (defaultLanguage != null && defaultCurrency != null)
            {
                UserSetting entity = UserSettingFactory.Create(defaultLanguage.Id, defaultCurrency.Id, userId);
                await _userSettingRepository.AddAsync(entity);
                await _unitOfWork.SaveChangesAsync();

                return entity.Id;
            }

            return -1;

        }
        public async Task<int> EditAsync(SettingsEditModel model)
        {
            // The lookup matches on both the model id and the current user id, and 0 is returned
            // when nothing matches.
            var entity = await _userSettingRepository.GetByUserIdAsync(model.Id, _userId);
            if (entity != null)
            {
                UserSettingFactory.Update(model, entity);
                _userSettingRepository.Edit(entity);
                await _unitOfWork.SaveChangesAsync();
                return entity.Id;
            }
            return 0;
        }

        public async Task<Dtos.UserSettingDetailDto> GetUserSettingAsync()
        {
            return await _userSettingRepository.GetByUserIdAsync(_userId);

        }

        public async Task<bool> IsUserSettingExistAsync(string userId)
        {
            return await _userSettingRepository.IsUserSettingExist(userId);
        }



    }
}
