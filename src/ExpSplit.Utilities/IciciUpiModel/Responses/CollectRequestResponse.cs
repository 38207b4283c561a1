/*
 * Holds the same eight fields as the sibling replies but without JsonProperty attributes, so
 * binding relies on the serializer matching names like "success" to Success.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Responses;

public class CollectRequestResponse
{
    /// <summary>
    /// Newtonsoft.Json matches names case-insensitively on read, but on write it emits the
    /// PascalCase names such as Success rather than lowercase keys.
    /// </summary>
    public bool Success { get; set; }
    public int Response { get; set; }
    public string Message { get; set; }
    public string BankRRN { get; set; }
    public string UpiTranlogId { get; set; }
    public string UserProfile { get; set; }
    public string MobileAppData { get; set; }
    public string SeqNo { get; set; }
}
