/*
 * Maps the reply to a UPI number management request for Newtonsoft.Json. The envelope adds an
 * ActCode beside the usual status fields. MobileAppData carries the result, the number, its vpa,
 * its type and the action applied, with no details level.
 */
using System;
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ManangeUpiNumberResponseMobileAppData
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        [JsonProperty("upiNumber")]
        public string UpiNumber { get; set; }

        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        [JsonProperty("upiNumberType")]
        public string UpiNumberType { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }
    }

    public class ManangeUpiNumberResponse
    {
        /// <summary>
        /// Response is bound to the capitalised key and kept as a string, unlike the lowercase int
        /// code in several other replies here.
        /// </summary>
        [JsonProperty("Response")]
        public string Response { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public ManangeUpiNumberResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("ActCode")]
        public string ActCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }
    }
}
