/*
 * Maps the JSON reply to a mandate collect request into typed objects for Newtonsoft.Json. The
 * top-level envelope carries the status fields, and the mandate itself sits two levels down, under
 * MobileAppData, then details, then mandate. Callers reach it through
 * MobileAppData.Details.Mandate, and any link in that chain is null when the reply omits it.
 */
using Newtonsoft.Json;
using System;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class InitiateMandateCollectResponseDetails
    {
        [JsonProperty("mandate")]
        public InitiateMandateCollectResponseMandate Mandate { get; set; }
    }

    public class InitiateMandateCollectResponseMandate
    {
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("mandateName")]
        public string MandateName { get; set; }

        [JsonProperty("payeeIFSC")]
        public string PayeeIFSC { get; set; }

        [JsonProperty("payeeVA")]
        public string PayeeVA { get; set; }

        /// <summary>
        /// ValidityStart and ValidityEnd are non-nullable DateTime values. A missing field leaves
        /// DateTime.MinValue, and a JSON null or an unparseable date makes the whole
        /// deserialization throw.
        /// </summary>
        [JsonProperty("validityStart")]
        public DateTime ValidityStart { get; set; }

        [JsonProperty("validityEnd")]
        public DateTime ValidityEnd { get; set; }

        [JsonProperty("frequency")]
        public string Frequency { get; set; }

        [JsonProperty("payerAccount")]
        public string PayerAccount { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        [JsonProperty("payerIFSC")]
        public string PayerIFSC { get; set; }

        [JsonProperty("umn")]
        public string Umn { get; set; }

        [JsonProperty("payerVA")]
        public string PayerVA { get; set; }

        [JsonProperty("payerName")]
        public string PayerName { get; set; }

        [JsonProperty("payeeAccount")]
        public string PayeeAccount { get; set; }
    }

    public class InitiateMandateCollectResponseMobileAppData
    {
        [JsonProperty("details")]
        public InitiateMandateCollectResponseDetails Details { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }

    public class InitiateMandateCollectResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Response is an int, so the reply's code must be a JSON number or a numeric string; any
        /// other text fails deserialization.
        /// </summary>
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
        public InitiateMandateCollectResponseMobileAppData MobileAppData { get; set; }
    }
}
