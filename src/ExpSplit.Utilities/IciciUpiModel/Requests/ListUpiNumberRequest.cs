/*
 * Body for listing UPI numbers, with action, status and virtual-address alongside the usual
 * device, mobile, sequence, channel and profile fields.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class ListUpiNumberRequest
    {
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// This body uses the keys seqNo and profileid rather than the seq-no and profile-id used
        /// by the other bodies, so these two fields cannot be shared with them without changing the
        /// JSON.
        /// </summary>
        [JsonProperty("seqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profileid")]
        public string ProfileId { get; set; }


        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }
}
