/*
 * Body for managing a mandate. It covers the parties (payer-va, payee-va and their names), the
 * funding account, amount and amount-rule, the schedule from start-date to end-date with frequency
 * and debit-rule, several flags, and the common device and profile keys. Properties without
 * JsonProperty, such as Action, Mode, Ifsc, Amount, Note, Frequency, Mpin, Revokeable and Mobile,
 * are written under their C# names under default settings.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class ManageMandateRequest
    {
        [JsonProperty("pre-approved")]
        public string PreApproved { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        /// <summary>
        /// Action and Mode are free strings; nothing in this class restricts their values, so
        /// whatever the caller sets is serialized as is.
        /// </summary>
        public string Action { get; set; }

        public string Mode { get; set; }

        public string Ifsc { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        public string Amount { get; set; }

        [JsonProperty("amount-rule")]
        public string AmountRule { get; set; }

        public string Note { get; set; }

        [JsonProperty("mandate-name")]
        public string MandateName { get; set; }

        [JsonProperty("start-date")]
        public string StartDate { get; set; }

        [JsonProperty("end-date")]
        public string EndDate { get; set; }

        public string Frequency { get; set; }

        [JsonProperty("debit-rule")]
        public string DebitRule { get; set; }

        /// <summary>
        /// Mpin is a plain string property and is serialized like every other field, so any value
        /// set here appears in the JSON body.
        /// </summary>
        public string Mpin { get; set; }

        public string Revokeable { get; set; }

        [JsonProperty("share-to-payee")]
        public string ShareToPayee { get; set; }

        [JsonProperty("block-fund")]
        public string BlockFund { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        public string Mobile { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("expire-after")]
        public string ExpireAfter { get; set; }

        [JsonProperty("payee-name")]
        public string PayeeName { get; set; }

        [JsonProperty("payer-name")]
        public string PayerName { get; set; }
    }
}
