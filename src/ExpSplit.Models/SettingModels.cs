namespace ExpSplit.Models;

/// <summary>The user's settings (PUT Api/Auth/Settings); Id is the UserSetting row.</summary>
public class SettingsEditModel
{
    public int Id { get; set; }
    public int CurrencyId { get; set; }
    public int LanguageId { get; set; }
    public string? Theme { get; set; }
    public bool SmsAutoSync { get; set; }
    /// <summary>
    /// The last sync is held as a long rather than a DateTime.
    /// </summary>
    public long? LastSmsSyncDate { get; set; }
}
