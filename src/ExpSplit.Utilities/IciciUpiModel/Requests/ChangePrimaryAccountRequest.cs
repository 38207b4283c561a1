/*
 * Holds the fields of a request that sets which account is primary for a virtual address, for
 * serialization with Newtonsoft.Json, with each attribute fixing a hyphenated JSON key.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class ChangePrimaryAccountRequest
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }
        
        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }
        
        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        /// <summary>
        /// DefaultDebit and DefaultCredit are independent string flags, so a caller can set one
        /// without the other; neither is converted to a boolean.
        /// </summary>
        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }
    }
}
