/*
 * Maps the reply listing a user's virtual addresses for Newtonsoft.Json. The envelope leads
 * through MobileAppData and details to the valist array, and each entry in it carries a single va
 * string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListVirtualAddressesResponseDetails
    {
        /// <summary>
        /// Stays null when the valist key is absent.
        /// </summary>
        [JsonProperty("valist")]
        public List<ListVirtualAddressesResponseValist> Valist { get; set; }
    }

    public class ListVirtualAddressesResponseMobileAppData
    {
        [JsonProperty("details")]
        public ListVirtualAddressesResponseDetails Details { get; set; }
    }

    public class ListVirtualAddressesResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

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
        public ListVirtualAddressesResponseMobileAppData MobileAppData { get; set; }
    }

    /// <summary>
    /// Each entry wraps one address in an object, matching a JSON array of objects, so callers read
    /// Valist[i].Va rather than a bare string list.
    /// </summary>
    public class ListVirtualAddressesResponseValist
    {
        [JsonProperty("va")]
        public string Va { get; set; }
    }
}
