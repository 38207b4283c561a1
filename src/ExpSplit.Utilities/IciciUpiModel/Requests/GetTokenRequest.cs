using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    /// <summary>
    /// Mobile and Challenge have no JsonProperty. Their keys therefore come from the property names
    /// and serializer settings, not from the kebab-case used for the other fields. Renaming either
    /// property changes the JSON key sent. Per the SubType note, sub-type takes EC or CL.
    /// </summary>
    public class GetTokenRequest
    {
        /// <summary>
        /// Represents mobile number used to identify your uniqueness
        /// </summary>
        public string Mobile { get; set; }

        /// <summary>
        /// Represents device id which needs to be sent
        /// </summary>
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        /// <summary>
        /// Sequence number needs to be unique for each service call
        /// </summary>
        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        /// <summary>
        /// Channel code which which you are sending request
        /// </summary>
        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        /// <summary>
        /// As per UPI guideline unique app Id is necessary. App Id is the code which identifies the source app creating the payload could be mobile or desktop.
        /// </summary>
        [JsonProperty("app-id")]
        public string AppId { get; set; }

        /// <summary>
        /// List keys can be called for subType= EC, CL 
        /// EC = Encryption Key 
        /// CL = Credential key
        /// </summary>
        [JsonProperty("sub-type")]
        public string SubType { get; set; }

        /// <summary>
        /// Challenge is the seed for signature generation. It would be valid for a limited period which needs to be queried from live UPI system
        /// </summary>
        public string Challenge { get; set; }
    }
}
