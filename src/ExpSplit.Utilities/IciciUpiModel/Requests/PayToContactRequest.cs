/*
 * Holds six string fields for one JSON object, each mapped to a key by a Newtonsoft.Json
 * attribute.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class PayToContactRequest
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
        /// The keys Source-mobile and Source begin with a capital letter, unlike the others here.
        /// The serializer writes them exactly as spelled, so the casing is part of the key.
        /// </summary>
        [JsonProperty("Source-mobile")]
        public string SourceMobile { get; set; }

        [JsonProperty("Source")]
        public string Source { get; set; }
    }

}
