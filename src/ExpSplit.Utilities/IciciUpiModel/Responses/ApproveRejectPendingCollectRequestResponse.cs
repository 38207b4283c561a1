/*
 * Carries a JSON reply that Newtonsoft.Json binds key by key through the attributes: a success
 * flag, an integer response code, a message and string reference fields.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Responses;

public class ApproveRejectPendingCollectRequestResponse
{
    [JsonProperty("success")]
    public bool Success { get; set; }

    /// <summary>
    /// Declared int, so a missing key leaves 0, while a JSON null or a non-numeric string makes
    /// deserialization throw.
    /// </summary>
    [JsonProperty("response")]
    public int Response { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }

    [JsonProperty("BankRRN")]
    public string BankRRN { get; set; }

    [JsonProperty("UpiTranlogId")]
    public string UpiTranlogId { get; set; }

    [JsonProperty("UserProfile")]
    public string UserProfile { get; set; }

    [JsonProperty("SeqNo")]
    public string SeqNo { get; set; }

    [JsonProperty("MobileAppData")]
    public string MobileAppData { get; set; }
}
