/*
 * Holds twenty string fields for one JSON object. Most are given hyphenated keys by JsonProperty,
 * but Mpin, Mobile, Amount, Note and Ifsc carry no attribute.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class PayToVirtualAccountRequest
    {
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        /// <summary>
        /// With no JsonProperty attribute, Newtonsoft.Json uses the property name itself as the
        /// key. Under default settings, Mpin, Mobile, Amount, Note and Ifsc are written as "Mpin",
        /// "Mobile", "Amount", "Note" and "Ifsc". When reading, default name matching ignores case,
        /// so an incoming "mpin" still binds to Mpin.
        /// </summary>
        public string Mpin { get; set; }

        public string Mobile { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        public string Amount { get; set; }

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

        public string Ifsc { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("pre-approved")]
        public string PreApproved { get; set; }

        [JsonProperty("use-default-acc")]
        public string UseDefaultAcc { get; set; }

        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        [JsonProperty("payee-name")]
        public string PayeeName { get; set; }

        [JsonProperty("ptc-mobile")]
        public string PtcMobile { get; set; }
    }

}
