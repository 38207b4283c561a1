/*
 * Reads user settings rows, looked up by the owning user's id, and stages changes to them. The
 * detail read projects into a DTO with currency and language symbols, while the other reads return
 * a tracked entity, the currency, or a yes/no flag. Add and Edit only stage changes until
 * SaveChanges.
 */
using ExpSplit.Dtos;
using ExpSplit.Entities;
using ExpSplit.Infrastructure.Respositories;
using Microsoft.EntityFrameworkCore;

namespace ExpSplit.DataLayer.Repositories
{
    public class UserSettingRepository : IUserSettingRepository
    {
        private readonly DataContext _dataContext;

        public UserSettingRepository(DataContext dataContext)
        {
            _dataContext = dataContext;
        }

        public async Task AddAsync(UserSetting entity)
        {
            await _dataContext.UserSettings.AddAsync(entity);
        }

        public void Edit(UserSetting entity)
        {
            _dataContext.UserSettings.Update(entity);
        }

        public async Task<UserSetting?> GetByUserIdAsync(int id, string userId)
        {
            // Matching on both id and user id means a settings id owned by another user yields
            // null.
            return await _dataContext.UserSettings.FirstOrDefaultAsync(x => x.Id == id && x.UserId == userId);
        }

        public async Task<UserSettingDetailDto?> GetByUserIdAsync(string userId)
        {
            // A missing currency or language gives an empty symbol rather than null, and a user
            // with no settings row gets null for the whole DTO.
            return await _dataContext.UserSettings.Where(x => x.UserId == userId)
                .Select(x => new UserSettingDetailDto
                {
                    Id = x.Id,
                    CurrencyId = x.CurrencyId,
                    CurrencySymbol = x.Currency != null ? x.Currency.Symbol : "",
                    LanguageId = x.LanguageId,
                    LanguageSymbol = x.Language != null ? x.Language.Symbol : "",
                    Theme = x.Theme,
                    SmsAutoSync = x.SmsAutoSync,
                    LastSmsSyncDate = x.LastSmsSyncDate
                })
                .AsNoTracking()
                .FirstOrDefaultAsync();
        }

        public async Task<Currency?> GetDefaultCurrencyAsync(string userId)
        {
            // Same query as CommonHelper.GetDefaultCurrencyAsync but without the fallback, so it
            // returns null when the user has no settings or no currency.
            return await _dataContext.UserSettings.Where(x => x.UserId == userId).Select(x => x.Currency).FirstOrDefaultAsync();
        }

        public async Task<bool> IsUserSettingExist(string userId)
        {
            // Checks that a row exists without loading it.
            return await _dataContext.UserSettings.AnyAsync(x => x.UserId == userId);
        }
    }
}
