/*
 * Reads a JSON reply whose MobileAppData is a nested object rather than a string, walking
 * MobileAppData, then details, then blocked_vpa_list, down to a list of single-field entries. The
 * caller has to check each level for null, because any missing key leaves that property null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses;

public class BlockedVpaListResponse
{
    /// <summary>
    /// Here the response code is a string, and there is no success flag, unlike the int-typed
    /// replies.
    /// </summary>
    [JsonProperty("response")]
    public string Response { get; set; }

    [JsonProperty("ActCode")]
    public string ActCode { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }

    [JsonProperty("BankRRN")]
    public string BankRRN { get; set; }

    [JsonProperty("UpiTranlogId")]
    public string UpiTranlogId { get; set; }

    [JsonProperty("UserProfile")]
    public string UserProfile { get; set; }

    [JsonProperty("MobileAppData")]
    public BlockedVpaListResponseMobileAppData MobileAppData { get; set; }

    [JsonProperty("SeqNo")]
    public string SeqNo { get; set; }
}

public class BlockedVpaListResponseMobileAppData
{
    [JsonProperty("details")]
    public BlockedVpaListResponseDetails Details { get; set; }
}

public class BlockedVpaListResponseDetails
{
    /// <summary>
    /// Null when the key is absent, but an empty list when the JSON holds an empty array.
    /// </summary>
    [JsonProperty("blocked_vpa_list")]
    public List<BlockedVpaListResponseBlockedVpaList> BlockedVpaList { get; set; }
}

public class BlockedVpaListResponseBlockedVpaList
{
    [JsonProperty("vpa")]
    public string Vpa { get; set; }
}
