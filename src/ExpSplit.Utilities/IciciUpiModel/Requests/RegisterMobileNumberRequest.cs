/*
 * Holds fifteen string fields for one JSON object, each mapped by a Newtonsoft.Json attribute,
 * with no defaults or validation. It shares the device, sequence, channel and account keys of
 * StoreAccountDetailsRequest. It adds otp, mpin, card-digits, expiry-date and action-flag.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class RegisterMobileNumberRequest
    {
        [JsonProperty("otp")]
        public string Otp { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("mpin")]
        public string Mpin { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// card-digits and expiry-date are strings, so leading zeros survive serialization. For
        /// example, "07" is sent as "07", where a numeric type would have dropped the zero.
        /// </summary>
        [JsonProperty("card-digits")]
        public string CardDigits { get; set; }

        [JsonProperty("expiry-date")]
        public string ExpiryDate { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        /// <summary>
        /// action-flag is free text here, and the class does not limit which values may be set.
        /// </summary>
        [JsonProperty("action-flag")]
        public string ActionFlag { get; set; }
    }

}
