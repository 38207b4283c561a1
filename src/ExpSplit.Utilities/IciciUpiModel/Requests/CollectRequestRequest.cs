/*
 * Holds the fields of a collect request sent from a payee to a payer, for serialization with
 * Newtonsoft.Json. Most properties carry a hyphenated JSON key, and every value is a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class CollectRequestRequest
    {
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        /// <summary>
        /// Mobile has no JsonProperty attribute, so under the default contract resolver its key is
        /// the C# name "Mobile". Adding an attribute would change that key.
        /// </summary>
        public string Mobile { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Note, like Mobile and Ifsc, takes its JSON key from the property name as written.
        /// </summary>
        public string Note { get; set; }

        /// <summary>
        /// ExpireAfter is a string, so its unit and format are whatever the caller writes into it.
        /// </summary>
        [JsonProperty("expire-after")]
        public string ExpireAfter { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        public string Ifsc { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("payer-name")]
        public string PayerName { get; set; }

        [JsonProperty("ptc-mobile")]
        public string PtcMobile { get; set; }
    }
}
