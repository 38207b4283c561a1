/*
 * Models the reply to a pull-SMS request, which carries ActCode and a capitalized Response key as
 * strings and has no success flag or message.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class PullSmsRequestResponse
    {
        [JsonProperty("ActCode")]
        public string ActCode { get; set; }

        [JsonProperty("Response")]
        public string Response { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        /// <summary>
        /// This is a plain string, so only a primitive JSON value fits here.
        /// </summary>
        [JsonProperty("MobileAppData")]
        public string MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }
}
