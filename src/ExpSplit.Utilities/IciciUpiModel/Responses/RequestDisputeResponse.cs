/*
 * Binds the dispute-request reply, where MobileAppData leads through Details to a Dispute list of
 * RequestDisputeResponseDispute records. Each record pairs a transaction id and date with an
 * adjustment flag, reason code, amount, reference and remarks. It also holds the dispute-raised
 * status and any rejection reason and description.
 */
using System.Collections.Generic;


using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class RequestDisputeResponseDetails
    {
        /// <summary>
        /// The list is null when the Dispute key is absent. Keys in this reply are capitalized as
        /// the JSON spells them.
        /// </summary>
        [JsonProperty("Dispute")]
        public List<RequestDisputeResponseDispute> Dispute { get; set; }
    }

    public class RequestDisputeResponseDispute
    {
        [JsonProperty("TxnID")]
        public string TxnID { get; set; }

        [JsonProperty("Txndate")]
        public string Txndate { get; set; }

        [JsonProperty("AdjFlag")]
        public string AdjFlag { get; set; }

        [JsonProperty("AdjReasonCode")]
        public string AdjReasonCode { get; set; }

        /// <summary>
        /// The adjustment amount is a string, kept exactly as received.
        /// </summary>
        [JsonProperty("AdjAmt")]
        public string AdjAmt { get; set; }

        [JsonProperty("AdjrefNo")]
        public string AdjrefNo { get; set; }

        [JsonProperty("AdjRemarks")]
        public string AdjRemarks { get; set; }

        [JsonProperty("DisputeRaisedStatus")]
        public string DisputeRaisedStatus { get; set; }

        [JsonProperty("RejectReason")]
        public string RejectReason { get; set; }

        [JsonProperty("RejectDesc")]
        public string RejectDesc { get; set; }
    }

    public class RequestDisputeResponseMobileAppData
    {
        [JsonProperty("details")]
        public RequestDisputeResponseDetails Details { get; set; }
    }

    public class RequestDisputeResponse
    {
        /// <summary>
        /// This reply has no success flag, so outcome checks read the Response and ActCode text.
        /// </summary>
        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("ActCode")]
        public string ActCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public RequestDisputeResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }
}
