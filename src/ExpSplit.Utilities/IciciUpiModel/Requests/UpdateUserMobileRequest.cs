/*
 * Holds nine string fields for one JSON object, each mapped by a Newtonsoft.Json attribute, with
 * no defaults or validation.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class UpdateUserMobileRequest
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
        /// name, email, aadhar and address are free-form strings with no format check. An email
        /// without "@" or an empty address is serialized exactly as given.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("aadhar")]
        public string Aadhar { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }
    }

}
