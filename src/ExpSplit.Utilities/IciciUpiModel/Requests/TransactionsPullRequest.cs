/*
 * Holds six string fields for one JSON object, each mapped by a Newtonsoft.Json attribute. It has
 * a vpa key and no mobile key.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class TransactionsPullRequest
    {
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        /// <summary>
        /// from-timestamp and to-timestamp are strings, so there is no parsing and no check that
        /// the start comes before the end. The caller's text format is what gets sent.
        /// </summary>
        [JsonProperty("from-timestamp")]
        public string FromTimestamp { get; set; }

        [JsonProperty("to-timestamp")]
        public string ToTimestamp { get; set; }
    }

}
