/*
 * Holds 23 string fields for one JSON object that Newtonsoft.Json maps by their attribute keys,
 * with no conversion or checks. Most keys are shared with PayToMerchantVpaRequest. This class has
 * no payee-va key and adds global-address-type, payee-mobile and payee-mmid, which that class
 * lacks.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class PayRequestGlobalAddressRequest
    {
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("mpin")]
        public string Mpin { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        /// <summary>
        /// amount is a string, so a value such as "10.50" is written as the quoted text "10.50".
        /// This class does no numeric parsing, rounding or range check.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// pre-approved and use-default-acc are strings too, so their flag values are sent as
        /// whatever text the caller chooses.
        /// </summary>
        [JsonProperty("pre-approved")]
        public string PreApproved { get; set; }

        [JsonProperty("use-default-acc")]
        public string UseDefaultAcc { get; set; }

        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        [JsonProperty("global-address-type")]
        public string GlobalAddressType { get; set; }

        [JsonProperty("payee-mobile")]
        public string PayeeMobile { get; set; }

        [JsonProperty("payee-mmid")]
        public string PayeeMmid { get; set; }

        [JsonProperty("payee-name")]
        public string PayeeName { get; set; }

        [JsonProperty("mcc")]
        public string Mcc { get; set; }

        [JsonProperty("merchant-type")]
        public string MerchantType { get; set; }
    }

}
