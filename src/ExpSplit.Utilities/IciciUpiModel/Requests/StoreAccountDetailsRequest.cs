/*
 * Holds thirteen string fields that Newtonsoft.Json writes under the attribute keys shown, with no
 * defaults or checks. MerchantStoreAccountDetailsRequest starts with the same thirteen keys in the
 * same order. It is a separate class, though, so a key changed here is not changed there.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class StoreAccountDetailsRequest
    {
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("mmid")]
        public string Mmid { get; set; }

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        /// <summary>
        /// account-type, default-debit and default-credit are strings, so flag-like values travel
        /// as whatever text the caller sets, not as JSON booleans.
        /// </summary>
        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }
    }

}
