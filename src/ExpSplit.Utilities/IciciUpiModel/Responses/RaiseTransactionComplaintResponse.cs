/*
 * Binds the reply to raising a transaction complaint. MobileAppData.Details holds the complaint
 * reference number and details of the original transaction: payer and payee VAs, RRN, response
 * code, message, transaction id and amount.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class RaiseTransactionComplaintResponseDetails
    {
        /// <summary>
        /// Every key in this class is hyphenated, so each property relies on its attribute to bind.
        /// </summary>
        [JsonProperty("complaint-ref-number")]
        public string ComplaintRefNumber { get; set; }

        [JsonProperty("original-txn-payerva")]
        public string OriginalTxnPayerva { get; set; }

        /// <summary>
        /// Because the type is object, any JSON value binds here: a primitive arrives as a JValue,
        /// an object as a JObject, an array as a JArray, and null as null.
        /// </summary>
        [JsonProperty("original-txn-npcirc")]
        public object OriginalTxnNpcirc { get; set; }

        [JsonProperty("original-txn-rrn")]
        public string OriginalTxnRrn { get; set; }

        [JsonProperty("original-txn-payeeva")]
        public string OriginalTxnPayeeva { get; set; }

        [JsonProperty("original-txn-response-code")]
        public string OriginalTxnResponseCode { get; set; }

        [JsonProperty("original-txn-message")]
        public string OriginalTxnMessage { get; set; }

        [JsonProperty("original-txn-txnid")]
        public string OriginalTxnTxnid { get; set; }

        /// <summary>
        /// Unlike the string amounts elsewhere, this amount is an int, so a non-numeric string in
        /// the JSON makes deserialization throw.
        /// </summary>
        [JsonProperty("original-txn-amount")]
        public int OriginalTxnAmount { get; set; }
    }

    public class RaiseTransactionComplaintResponseMobileAppData
    {
        [JsonProperty("details")]
        public RaiseTransactionComplaintResponseDetails Details { get; set; }
    }

    public class RaiseTransactionComplaintResponse
    {
        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public RaiseTransactionComplaintResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }
}
