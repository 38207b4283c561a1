/*
 * Stored per-user preferences: currency, language, theme and SMS sync state.
 * UserSettingFactory.Create sets only the language, currency and owner.
 */
namespace ExpSplit.Entities;

public class UserSetting
{
    public int Id { get; set; }
    public string UserId { get; set; } = null!;
    public int CurrencyId { get; set; }
    public Currency? Currency { get; set; }
    public int LanguageId { get; set; }
    public Language? Language { get; set; }
    public string Theme { get; set; } = null!;
    public bool SmsAutoSync { get; set; }
    public long? LastSmsSyncDate { get; set; }
}
