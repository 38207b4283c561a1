/*
 * Holds the fields of a status query for a transaction complaint or dispute, for serialization
 * with Newtonsoft.Json, with every value as a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class CheckTransactionComplaintDisputeStatusRequest
    {
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        /// <summary>
        /// OriSeqNo is distinct from SeqNo: the two go out under separate keys, "ori-seq-no" and
        /// "seq-no".
        /// </summary>
        [JsonProperty("ori-seq-no")]
        public string OriSeqNo { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("category")]
        public string Category { get; set; }

        [JsonProperty("history")]
        public string History { get; set; }
    }
}
