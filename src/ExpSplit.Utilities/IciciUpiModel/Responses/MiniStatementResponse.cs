/*
 * Binds the mini-statement reply, which nests MiniStatementResponseTransaction rows in a
 * transactions list under MobileAppData.Details. Reaching a row means walking
 * MobileAppData.Details.Transactions, and any level can be null when its key is absent.
 */
using System;
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class MiniStatementResponseDetails
    {
        /// <summary>
        /// This is null when the key is missing, while an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty("transactions")]
        public List<MiniStatementResponseTransaction> Transactions { get; set; }
    }

    public class MiniStatementResponseMobileAppData
    {
        [JsonProperty("details")]
        public MiniStatementResponseDetails Details { get; set; }
    }

    public class MiniStatementResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Response is numeric here, while several sibling replies hold it as a string.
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
        public MiniStatementResponseMobileAppData MobileAppData { get; set; }
    }

    public class MiniStatementResponseTransaction
    {
        [JsonProperty("date")]
        public string Date { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// The attribute maps the hyphenated key, which no C# name can spell.
        /// </summary>
        [JsonProperty("txn-type")]
        public string TxnType { get; set; }

        [JsonProperty("rrn")]
        public string Rrn { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        /// <summary>
        /// The amount stays a string, so the text is kept exactly as sent.
        /// </summary>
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
