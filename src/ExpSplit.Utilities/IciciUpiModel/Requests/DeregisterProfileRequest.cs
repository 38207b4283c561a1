/*
 * Holds the fields of a request that deregisters a profile and can also remove its virtual
 * address, for serialization with Newtonsoft.Json.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class DeregisterProfileRequest
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        /// <summary>
        /// The JSON key is "profileid" with no hyphen, unlike the "profile-id" key used by the
        /// other request models here.
        /// </summary>
        [JsonProperty("profileid")]
        public string ProfileId { get; set; }

        [JsonProperty("reason")]
        public string Reason { get; set; }

        /// <summary>
        /// Both the property and its key are spelled "virtaul", and the key goes out exactly as
        /// written in the attribute.
        /// </summary>
        [JsonProperty("virtaul-address")]
        public string VirtaulAddress { get; set; }

        [JsonProperty("delete-va-flag")]
        public string DeleteVaFlag { get; set; }
    }
}
