/*
 * Maps the reply listing a user's UPI numbers for Newtonsoft.Json. Unlike most replies here,
 * MobileAppData holds the result and the number list directly, with no details level between them.
 * Each list entry pairs a UPI number with its vpa, type and status, and with the last action taken
 * on it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListUpiNumberResponseMobileAppData
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        [JsonProperty("upiNumberList")]
        public List<ListUpiNumberResponseUpiNumberList> UpiNumberList { get; set; }
    }

    public class ListUpiNumberResponse
    {
        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public ListUpiNumberResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }

    public class ListUpiNumberResponseUpiNumberList
    {
        [JsonProperty("upiNumber")]
        public string UpiNumber { get; set; }


        /// <summary>
        /// CreatedDate is non-nullable, so a missing value leaves DateTime.MinValue, and a JSON
        /// null throws during deserialization.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTime CreatedDate { get; set; }


        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        [JsonProperty("upiNumberType")]
        public string UpiNumberType { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// LastActionDate is nullable, so an entry with no recorded action reads in as null rather
        /// than failing.
        /// </summary>
        [JsonProperty("lastActionDate")]
        public DateTime? LastActionDate { get; set; }

        [JsonProperty("lastActionDone")]
        public string LastActionDone { get; set; }
    }
}
