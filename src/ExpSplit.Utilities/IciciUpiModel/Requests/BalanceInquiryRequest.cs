/*
 * Holds the fields of a balance inquiry request, for serialization with Newtonsoft.Json. Each
 * attribute fixes a hyphenated JSON key, and every value is a string. Account details, device data
 * and Mpin all travel in the same flat object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class BalanceInquiryRequest
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("mpin")]
        public string Mpin { get; set; }

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        /// <summary>
        /// ShowStatus is a string rather than a bool, so it is sent as whatever text the caller
        /// sets.
        /// </summary>
        [JsonProperty("show-status")]
        public string ShowStatus { get; set; }
    }
}
