/*
 * Holds seven string fields for one JSON object, each mapped by a Newtonsoft.Json attribute.
 * Unlike most of the sibling request classes, it has no device-id, mobile, seq-no or channel-code
 * key.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    public class RequestDisputeRequest
    {
        [JsonProperty("org-id")]
        public string OrgId { get; set; }

        [JsonProperty("adj-ref-id")]
        public string AdjRefId { get; set; }

        [JsonProperty("ori-seq-no")]
        public string OriSeqNo { get; set; }

        [JsonProperty("adj-flag")]
        public string AdjFlag { get; set; }

        [JsonProperty("adj-reason-code")]
        public string AdjReasonCode { get; set; }

        /// <summary>
        /// adj-amount is a string, so the amount goes out exactly as set, with no numeric parsing
        /// or rounding.
        /// </summary>
        [JsonProperty("adj-amount")]
        public string AdjAmount { get; set; }

        [JsonProperty("remark")]
        public string Remark { get; set; }
    }

}
