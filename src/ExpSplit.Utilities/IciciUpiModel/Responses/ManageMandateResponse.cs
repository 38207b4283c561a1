/*
 * Maps the reply to a manage-mandate request for Newtonsoft.Json, nesting MobileAppData, Details
 * and Mandate under the status envelope. Apart from debit-day, which needs an explicit name
 * because of its hyphen, no member carries an attribute, so the rest match JSON keys by name,
 * case-insensitively.
 */
using Newtonsoft.Json;
using System;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ManageMandateDetails
    {
        public ManageMandateMandate Mandate { get; set; }
    }

    public class ManageMandateMandate
    {
        [JsonProperty("debit-day")]
        public string DebitDay { get; set; }
        public string Amount { get; set; }
        public string Revokeable { get; set; }
        public string AmountRule { get; set; }
        /// <summary>
        /// ValidityEnd, ValidityStart and CreatedDate are non-nullable. A JSON null in any of them
        /// makes deserialization throw, and an absent one stays DateTime.MinValue.
        /// </summary>
        public DateTime ValidityEnd { get; set; }
        public string MandateName { get; set; }
        public string BlockFund { get; set; }

        /// <summary>
        /// PayeeIFSC is typed object, so whatever JSON value arrives is kept as is: a string for
        /// text, a JObject or JArray for structured data, and null for null.
        /// </summary>
        public object PayeeIFSC { get; set; }
        public string PayeeVA { get; set; }
        public DateTime ValidityStart { get; set; }

        public string Frequency { get; set; }
        public string PayerAccount { get; set; }
        public string PayeeName { get; set; }
        public DateTime CreatedDate { get; set; }
        public string PayerIFSC { get; set; }
        public string MandateStatus { get; set; }
        public string Umn { get; set; }
        public string PayerVA { get; set; }
        public string PayerName { get; set; }
        public string Id { get; set; }
        public object PayeeAccount { get; set; }

        public string InitiatedBy { get; set; }
        public string TxnId { get; set; }
        public string ChannelCode { get; set; }
    }

    public class ManageMandateMobileAppData
    {
        public ManageMandateDetails Details { get; set; }
    }

    public class ManageMandateResponse
    {
        public string SeqNo { get; set; }
        public string BankRRN { get; set; }
        public string UserProfile { get; set; }
        /// <summary>
        /// Response is a string here, unlike the int code in most other replies.
        /// </summary>
        public string Response { get; set; }
        public ManageMandateMobileAppData MobileAppData { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
        public string UpiTranlogId { get; set; }
    }
}
