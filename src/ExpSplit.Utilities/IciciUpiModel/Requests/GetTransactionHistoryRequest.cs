/*
 * Body for the paged transaction history call: the five common keys plus a start-time and end-time
 * window and limit and offset paging values, all strings.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class GetTransactionHistoryRequest
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }
        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }
        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }
        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }
        [JsonProperty("start-time")]
        public string StartTime { get; set; }
        [JsonProperty("end-time")]
        public string EndTime { get; set; }
        /// <summary>
        /// Limit and offset are strings, not integers, so they serialize as JSON strings such as
        /// "10" and "0" rather than as numbers.
        /// </summary>
        [JsonProperty("limit")]
        public string Limit { get; set; }
        [JsonProperty("offset")]
        public string Offset { get; set; }
    }
}
