/*
 * Binds the JSON reply of a mandate-history query to plain Newtonsoft.Json property classes.
 * MandateHistoryResponse holds the status fields and a MobileAppData object with a Details payload
 * and a SeqNo. MandateHistoryResponseMandate models one mandate: amount, validity window, payer
 * and payee, execution counters, and a list of MandateHistoryResponseTransactionDetail rows.
 */
using System;
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class MandateHistoryResponseMandate
    {
        /// <summary>
        /// Amounts and validity dates stay strings, so the text is kept exactly as received and any
        /// parsing is left to callers.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("validityEnd")]
        public string ValidityEnd { get; set; }

        [JsonProperty("mandateName")]
        public string MandateName { get; set; }

        [JsonProperty("nickName")]
        public string NickName { get; set; }

        [JsonProperty("blockFund")]
        public string BlockFund { get; set; }

        [JsonProperty("payeeIFSC")]
        public string PayeeIFSC { get; set; }

        [JsonProperty("payeeVA")]
        public string PayeeVA { get; set; }

        [JsonProperty("validityStart")]
        public string ValidityStart { get; set; }

        [JsonProperty("frequency")]
        public string Frequency { get; set; }

        [JsonProperty("payerAccount")]
        public string PayerAccount { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        /// <summary>
        /// The serializer parses this into a DateTime. A missing key leaves DateTime.MinValue, and
        /// a JSON null makes deserialization fail because the type is non-nullable.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTime CreatedDate { get; set; }

        [JsonProperty("payerIFSC")]
        public string PayerIFSC { get; set; }

        [JsonProperty("umn")]
        public string Umn { get; set; }

        [JsonProperty("payerVA")]
        public string PayerVA { get; set; }

        [JsonProperty("payerName")]
        public string PayerName { get; set; }

        [JsonProperty("executedMandates")]
        public MandateHistoryResponseExecutedMandates ExecutedMandates { get; set; }

        /// <summary>
        /// The key is matched with its capital first letter, as the JSON spells it. A missing key
        /// leaves 0.
        /// </summary>
        [JsonProperty("TotalScheduledExecution")]
        public int TotalScheduledExecution { get; set; }

        [JsonProperty("remainingMandates")]
        public int RemainingMandates { get; set; }

        /// <summary>
        /// This is null, not empty, when the key is missing.
        /// </summary>
        [JsonProperty("transactionDetails")]
        public List<MandateHistoryResponseTransactionDetail> TransactionDetails { get; set; }
    }

    public class MandateHistoryResponseMobileAppData
    {
        [JsonProperty("details")]
        public MandateHistoryResponseDetails Details { get; set; }

        /// <summary>
        /// In this reply SeqNo sits inside MobileAppData, not on the top-level object as in the
        /// sibling responses.
        /// </summary>
        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }

    public class MandateHistoryResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Response is a string here, so a numeric JSON value is kept as its text.
        /// </summary>
        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public MandateHistoryResponseMobileAppData MobileAppData { get; set; }
    }

    public class MandateHistoryResponseTransactionDetail
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// The hyphenated key is not a valid C# identifier, so only the attribute binds it to
        /// TxnType.
        /// </summary>
        [JsonProperty("txn-type")]
        public string TxnType { get; set; }

        [JsonProperty("rrn")]
        public string Rrn { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("payer")]
        public string Payer { get; set; }

        [JsonProperty("payee")]
        public string Payee { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
