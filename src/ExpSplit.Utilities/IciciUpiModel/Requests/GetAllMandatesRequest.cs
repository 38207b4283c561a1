/*
 * Holds the fields of a query for all mandates of a virtual address, for serialization with
 * Newtonsoft.Json, with every value a string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class GetAllMandatesRequest
    {
        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        /// <summary>
        /// MandateMode is a free string that is not checked here, so any mode text is passed
        /// through as set.
        /// </summary>
        [JsonProperty("mandate-mode")]
        public string MandateMode { get; set; }
    }
}
