/*
 * Body for the UPI number status call, combining the common device, mobile, sequence, channel and
 * profile keys with the address, the number itself, a type and the user's consent.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class GetUpiNumberStatusRequest
    {
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        [JsonProperty("upi-number")]
        public string UpiNumber { get; set; }

        /// <summary>
        /// Type maps to the plain key type; nothing in this class limits its value, so any string
        /// set here is sent.
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("user-consent")]
        public string UserConsent { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }
    }
}
