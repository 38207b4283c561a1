/*
 * Typed shape of the reply that lists a customer's linked accounts, each with a va and default
 * debit and credit flags, for Newtonsoft.Json; the accounts list sits under MobileAppData, then
 * details.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListCustomerAccountsResponseAccount
    {
        [JsonProperty("mmid")]
        public string Mmid { get; set; }

        /// <summary>
        /// The hyphenated keys default-debit and default-credit need explicit names. Both flags
        /// stay strings, so the caller decides which text values count as set.
        /// </summary>
        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        [JsonProperty("account")]
        public string Account { get; set; }

        [JsonProperty("va")]
        public string Va { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }
    }

    public class ListCustomerAccountsResponseDetails
    {
        [JsonProperty("accounts")]
        public List<ListCustomerAccountsResponseAccount> Accounts { get; set; }
    }

    public class ListCustomerAccountsResponseMobileAppData
    {
        [JsonProperty("details")]
        public ListCustomerAccountsResponseDetails Details { get; set; }
    }

    /// <summary>
    /// SeqNo sits on the top-level envelope here, beside the status fields, not inside
    /// MobileAppData.
    /// </summary>
    public class ListCustomerAccountsResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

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
        public ListCustomerAccountsResponseMobileAppData MobileAppData { get; set; }
    }
}
