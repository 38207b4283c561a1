/*
 * Holds the fields of a request that blocks or unblocks a virtual address, for serialization with
 * Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class BlockedUnblockedVpaRequest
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

        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        /// <summary>
        /// BlockVpa and BlockDays are strings, so the flag and the day count reach the JSON
        /// unconverted; an empty or non-numeric day count is not rejected here.
        /// </summary>
        [JsonProperty("block-vpa")]
        public string BlockVpa { get; set; }

        [JsonProperty("block-days")]
        public string BlockDays { get; set; }
    }

}
