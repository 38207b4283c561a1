/*
 * Describes the reply that lists a customer's bank accounts as Newtonsoft.Json targets, from the
 * status envelope down through MobileAppData and details to each account and its allowed
 * credential entries. Each account holds a CredsAllowed block whose Child list carries two
 * numbered groups of credential type, subtype, data type and length fields, all kept as strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListAccountsResponse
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

        [JsonProperty("MobileAppData")]
        public ListAccountsResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }

    public class ListAccountsResponseMobileAppData
    {
        [JsonProperty("details")]
        public ListAccountsResponseDetails Details { get; set; }
    }

    public class ListAccountsResponseDetails
    {
        [JsonProperty("accounts")]
        public List<ListAccountsResponseAccount> Accounts { get; set; }
    }

    /// <summary>
    /// One account entry as listed in the reply; every field, including the reference number and
    /// the IFSC, stays a string exactly as sent.
    /// </summary>
    public class ListAccountsResponseAccount
    {
        [JsonProperty("mbeba")]
        public string Mbeba { get; set; }

        [JsonProperty("mmid")]
        public string Mmid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("aeba")]
        public string Aeba { get; set; }

        [JsonProperty("account")]
        public string Account { get; set; }

        [JsonProperty("CredsAllowed")]
        public ListAccountsResponseCredsAllowed CredsAllowed { get; set; }

        [JsonProperty("accRefNumber")]
        public string AccRefNumber { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }
    }

    /// <summary>
    /// Wraps the Child list. An account without a CredsAllowed object leaves this property null on
    /// ListAccountsResponseAccount, so readers check both levels before walking the list.
    /// </summary>
    public class ListAccountsResponseCredsAllowed
    {
        [JsonProperty("Child")]
        public List<ListAccountsResponseChild> Child { get; set; }
    }
    /// <summary>
    /// Each entry carries a first and a second credential description, told apart by the 1 and 2
    /// suffixes. Each length appears twice, once as dLength and once as CredsAllowedDLength, and
    /// each is bound to its own JSON key.
    /// </summary>
    public class ListAccountsResponseChild
    {
        [JsonProperty("CredsAllowedSubType1")]
        public string CredsAllowedSubType1 { get; set; }

        [JsonProperty("dLength1")]
        public string DLength1 { get; set; }

        [JsonProperty("CredsAllowedDLength1")]
        public string CredsAllowedDLength1 { get; set; }

        [JsonProperty("CredsAllowedType1")]
        public string CredsAllowedType1 { get; set; }

        [JsonProperty("CredsAllowedDType1")]
        public string CredsAllowedDType1 { get; set; }

        [JsonProperty("CredsAllowedSubType2")]
        public string CredsAllowedSubType2 { get; set; }

        [JsonProperty("CredsAllowedDLength2")]
        public string CredsAllowedDLength2 { get; set; }

        [JsonProperty("CredsAllowedType2")]
        public string CredsAllowedType2 { get; set; }

        [JsonProperty("CredsAllowedDType2")]
        public string CredsAllowedDType2 { get; set; }

        [JsonProperty("dLength2")]
        public string DLength2 { get; set; }
    }
}
