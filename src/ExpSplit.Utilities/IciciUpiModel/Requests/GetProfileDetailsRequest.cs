/*
 * Body for the profile details call with five string fields, each renamed on the wire by
 * JsonProperty to a lowercase key such as profile-id.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class GetProfileDetailsRequest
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
    }
}
