/*
 * Binds the transactions-pull reply, where MobileAppData.Details holds a list of
 * TransactionsPullResponseTransaction rows. Each row gives the UPI transaction id, payer and payee
 * VPAs, reference ids, amount, payee name and remarks, a timestamp, and a response code with its
 * status description.
 */
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class TransactionsPullResponseDetails
    {
        /// <summary>
        /// This is null when the key is missing, so callers walking
        /// MobileAppData.Details.Transactions must check each level for null.
        /// </summary>
        [JsonProperty("transactions")]
        public List<TransactionsPullResponseTransaction> Transactions { get; set; }
    }

    public class TransactionsPullResponseMobileAppData
    {
        [JsonProperty("details")]
        public TransactionsPullResponseDetails Details { get; set; }
    }

    public class TransactionsPullResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Response is numeric here, so a missing key leaves 0.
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

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("MobileAppData")]
        public TransactionsPullResponseMobileAppData MobileAppData { get; set; }
    }

    public class TransactionsPullResponseTransaction
    {
        [JsonProperty("upiTransactionId")]
        public string UpiTransactionId { get; set; }

        [JsonProperty("payerVpa")]
        public string PayerVpa { get; set; }

        [JsonProperty("payeeVpa")]
        public string PayeeVpa { get; set; }

        [JsonProperty("upirefId")]
        public string UpirefId { get; set; }

        [JsonProperty("merchantReferenceId")]
        public string MerchantReferenceId { get; set; }

        /// <summary>
        /// The amount and timestamp stay strings, so the text is kept exactly as sent.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        [JsonProperty("payeeRemarks")]
        public string PayeeRemarks { get; set; }

        [JsonProperty("transactionTimestamp")]
        public string TransactionTimestamp { get; set; }

        /// <summary>
        /// The response code is text, so codes with leading zeros keep them.
        /// </summary>
        [JsonProperty("transactionResponseCode")]
        public string TransactionResponseCode { get; set; }

        [JsonProperty("transactionStatusDescription")]
        public string TransactionStatusDescription { get; set; }
    }
}
