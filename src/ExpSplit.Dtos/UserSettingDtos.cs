/*
 * Shows one user's settings, giving the chosen currency and language as both ids and symbols, plus
 * the theme and SMS sync state.
 */
namespace ExpSplit.Dtos;

public class UserSettingDetailDto
{
    public int Id { get; set; }
    public int CurrencyId { get; set; }
    public string? CurrencySymbol { get; set; }
    public int LanguageId { get; set; }
    public string? LanguageSymbol { get; set; }
    public string? Theme { get; set; }
    public bool SmsAutoSync { get; set; }
    public long? LastSmsSyncDate { get; set; }
}
