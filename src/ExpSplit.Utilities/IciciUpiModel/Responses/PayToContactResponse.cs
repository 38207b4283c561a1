/*
 * Binds the pay-to-contact reply. PayToContactResponse carries string status fields, including
 * ActCode. MobileAppData leads through Details to the source mobile and a ptclist, whose entries
 * each hold a VPA, its masked form and a timestamp.
 */
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class PayToContactResponseDetails
    {
        /// <summary>
        /// The hyphenated key needs the attribute to bind to SourceMobile.
        /// </summary>
        [JsonProperty("source-mobile")]
        public string SourceMobile { get; set; }

        /// <summary>
        /// This is null when absent, and the entries keep the order of the JSON array.
        /// </summary>
        [JsonProperty("ptclist")]
        public List<PayToContactResponsePtclist> Ptclist { get; set; }
    }

    public class PayToContactResponseMobileAppData
    {
        [JsonProperty("details")]
        public PayToContactResponseDetails Details { get; set; }
    }

    public class PayToContactResponsePtclist
    {
        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        [JsonProperty("maskedVPA")]
        public string MaskedVPA { get; set; }

        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }
    }

    public class PayToContactResponse
    {
        /// <summary>
        /// This reply has no success flag, and Response and ActCode are strings, so status checks
        /// compare text.
        /// </summary>
        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("ActCode")]
        public string ActCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public PayToContactResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }
}
