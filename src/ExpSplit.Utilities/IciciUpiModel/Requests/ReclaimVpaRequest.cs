/*
 * Builds a JSON object whose vpa-list key holds an array. ReclaimVpaRequest carries the top-level
 * string fields. Each ReclaimVpaRequestVpaList instance becomes one element of that array, with
 * its own three keys.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ReclaimVpaRequest
    {
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        /// <summary>
        /// Newtonsoft.Json writes a List as a JSON array: two entries give "vpa-list": [{...},
        /// {...}] and an empty list gives []. The class never creates the list, so it stays null
        /// until the caller assigns one.
        /// </summary>
        [JsonProperty("vpa-list")]
        public List<ReclaimVpaRequestVpaList> VpaList { get; set; }
    }

    /// <summary>
    /// Each element uses camelCase keys (virtualAddress, accountNo) instead of the hyphenated style
    /// of the outer object. They are written exactly as spelled.
    /// </summary>
    public class ReclaimVpaRequestVpaList
    {
        [JsonProperty("virtualAddress")]
        public string VirtualAddress { get; set; }

        [JsonProperty("accountNo")]
        public string AccountNo { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }
    }
}
