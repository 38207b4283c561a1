/*
 * Body for changing verified addresses: the five common keys, the virtual-address being acted on,
 * an Operation value, and merchant-name and url details.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class ManageVerifiedAddressesRequest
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

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        /// <summary>
        /// This key is capitalized, Operation, unlike the lowercase keys around it, and the
        /// attribute fixes that exact spelling in the JSON.
        /// </summary>
        [JsonProperty("Operation")]
        public string Operation { get; set; }

        [JsonProperty("merchant-name")]
        public string MerchantName { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }
    }
}
