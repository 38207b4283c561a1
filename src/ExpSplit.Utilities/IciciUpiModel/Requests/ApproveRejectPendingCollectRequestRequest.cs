/*
 * Holds the fields of a request that acts on a pending collect request, such as approving or
 * rejecting it, ready to be serialized with Newtonsoft.Json. Each property is mapped to a
 * hyphenated JSON key by its JsonProperty attribute. Renaming a C# property therefore leaves the
 * wire name alone, while editing the attribute string changes it. Every value is a string, amounts
 * and flags included, so no number or boolean formatting happens here.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class ApproveRejectPendingCollectRequestRequest
    {
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("mpin")]
        public string Mpin { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        /// <summary>
        /// Amount and PayerAmount are separate keys, and both are written as the exact text given,
        /// with no rounding or decimal check.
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

        [JsonProperty("payer-amount")]
        public string PayerAmount { get; set; }

        [JsonProperty("upi-tranlog-id")]
        public string UpiTranlogId { get; set; }

        /// <summary>
        /// Action, PreApproved and BlockDays are free strings, so whatever choice or count the
        /// caller sets is sent unchanged.
        /// </summary>
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("pre-approved")]
        public string PreApproved { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("payer-consent-name")]
        public string PayerConsentName { get; set; }

        [JsonProperty("payer-consent-type")]
        public string PayerConsentType { get; set; }

        [JsonProperty("block-days")]
        public string BlockDays { get; set; }
    }

}
