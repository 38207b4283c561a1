/*
 * Creates a UserSetting that holds only the language, currency and owner, and copies an edited
 * settings model onto an existing setting.
 */
using ExpSplit.Entities;
using ExpSplit.Models;

namespace ExpSplit.Factories
{
    public static class UserSettingFactory
    {
        public static UserSetting Create(int languageId, int currencyId, string userId)
        {
            return new UserSetting
            {
                LanguageId = languageId,
                CurrencyId = currencyId,
                UserId = userId
            };
        }

        public static void Update(SettingsEditModel model, UserSetting entity)
        {
            entity.CurrencyId = model.CurrencyId;
            entity.LanguageId = model.LanguageId;
            // A null Theme keeps the stored theme, while every other field is overwritten, so a
            // null LastSmsSyncDate clears the stored value.
            entity.Theme = model.Theme ?? entity.Theme;
            entity.SmsAutoSync = model.SmsAutoSync;
            entity.LastSmsSyncDate = model.LastSmsSyncDate;
        }
    }
}
