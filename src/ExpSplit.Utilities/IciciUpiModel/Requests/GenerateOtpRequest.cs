/*
 * Holds the fields of a request that asks for an OTP tied to an account, payer name and payer
 * address, for serialization with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class GenerateOtpRequest
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        /// <summary>
        /// This key is "accountnumber" with no hyphen, unlike "account-number" in the other models.
        /// A caller that assumes a shared format would get a different key.
        /// </summary>
        [JsonProperty("accountnumber")]
        public string AccountNumber { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("payer-name")]
        public string PayerName { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }
    }
}
