/*
 * Holds six string fields for one JSON object, each mapped by a Newtonsoft.Json attribute.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class UpdateUserDeviceRequest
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

        /// <summary>
        /// new-device-id is a separate key next to device-id, so both values are sent together.
        /// Nothing here checks that they differ.
        /// </summary>
        [JsonProperty("new-device-id")]
        public string NewDeviceId { get; set; }
    }

}
