/*
 * Body for starting a mandate collect: payer-va and payee-va name the two addresses,
 * account-number, amount, frequency, debit-rule, umn and note describe the mandate, and the usual
 * device, mobile, sequence, channel and profile keys follow.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class InitiateMandateCollectRequest
    {
        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// Amount is a string, so the caller chooses its decimal formatting; 100.00 set as "100.00"
        /// goes out as that text, not as a JSON number.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("frequency")]
        public string Frequency { get; set; }

        [JsonProperty("debit-rule")]
        public string DebitRule { get; set; }

        [JsonProperty("umn")]
        public string Umn { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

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
