/*
 * Holds three string fields and one DateTime for a JSON object, each mapped by a Newtonsoft.Json
 * attribute.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;
    using System;

    public class PullSmsRequestRequest
    {
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// Timestamp is a DateTime value type, so it is never null. If left unset it holds
        /// DateTime.MinValue, which default Newtonsoft settings write as "0001-01-01T00:00:00".
        /// </summary>
        [JsonProperty("Timestamp")]
        public DateTime Timestamp { get; set; }

        [JsonProperty("channel-identifier")]
        public string ChannelIdentifier { get; set; }

        [JsonProperty("message-text")]
        public string MessageText { get; set; }
    }

}
