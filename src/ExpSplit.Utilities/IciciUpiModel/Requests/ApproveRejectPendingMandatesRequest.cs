/*
 * Holds the fields of a request that approves or rejects a pending mandate, for serialization with
 * Newtonsoft.Json. Each JsonProperty attribute fixes the JSON key, independent of the C# name.
 * Every property is a string, so values that look like numbers, enumerations or yes/no flags are
 * passed through exactly as set.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class ApproveRejectPendingMandatesRequest
    {
        [JsonProperty("pre-approved")]
        public string PreApproved { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("mode")]
        public string Mode { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        /// <summary>
        /// Frequency and DebitRule are not checked against any list here, so an unexpected value is
        /// only caught, if at all, by whatever receives the JSON.
        /// </summary>
        [JsonProperty("frequency")]
        public string Frequency { get; set; }

        [JsonProperty("debit-rule")]
        public string DebitRule { get; set; }

        [JsonProperty("mpin")]
        public string Mpin { get; set; }

        [JsonProperty("umn")]
        public string Umn { get; set; }

        /// <summary>
        /// The key is written exactly as spelled in the attribute, "revokeable".
        /// </summary>
        [JsonProperty("revokeable")]
        public string Revokeable { get; set; }

        [JsonProperty("share-to-payee")]
        public string ShareToPayee { get; set; }

        [JsonProperty("block-fund")]
        public string BlockFund { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }
    }
}
