/*
 * Maps the reply listing verified address entries for Newtonsoft.Json, from the status envelope
 * through MobileAppData and details to the vaelist array. Each entry holds a name, a va, a logo, a
 * URL and a merchant certificate, all as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListVerifiedAddressesEntriesResponseDetails
    {
        /// <summary>
        /// Null when the reply has no vaelist key; an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty("vaelist")]
        public List<ListVerifiedAddressesEntriesResponseVaelist> Vaelist { get; set; }
    }

    public class ListVerifiedAddressesEntriesResponseMobileAppData
    {
        [JsonProperty("details")]
        public ListVerifiedAddressesEntriesResponseDetails Details { get; set; }
    }

    public class ListVerifiedAddressesEntriesResponse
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

        [JsonProperty("MobileAppData")]
        public ListVerifiedAddressesEntriesResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }

    public class ListVerifiedAddressesEntriesResponseVaelist
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("va")]
        public string Va { get; set; }

        [JsonProperty("logo")]
        public string Logo { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// The hyphenated JSON key cannot match by name, so merchant-certificate is bound
        /// explicitly; its content is kept as the raw string sent.
        /// </summary>
        [JsonProperty("merchant-certificate")]
        public string MerchantCertificate { get; set; }
    }
}
