/*
 * Holds parts of a mandate history reply for Newtonsoft.Json: a details wrapper around the
 * mandate, and counts of executed mandates split into successes and failures.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class MandateHistoryResponseDetails
    {
        [JsonProperty("mandate")]
        public MandateHistoryResponseMandate Mandate { get; set; }
    }

    public class MandateHistoryResponseExecutedMandates
    {
        [JsonProperty("TotalExecuted")]
        public int TotalExecuted { get; set; }

        /// <summary>
        /// Success here is an int count, not the bool status flag of the envelopes.
        /// </summary>
        [JsonProperty("Success")]
        public int Success { get; set; }

        [JsonProperty("failure")]
        public int Failure { get; set; }
    }
}
