/*
 * Request body for the VirtualAddressAvailability call. JsonProperty attributes give the
 * hyphenated wire names, so DataMobile is sent as "mobile" and SeqNo as "seq-no".
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class VirtualAddressAvailabilityRequest
    {
        [JsonProperty("mobile")]
        public string DataMobile { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }
    }
}
