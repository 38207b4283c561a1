/*
 * Typed shape of the PSP list reply: a list of id and name pairs under MobileAppData and Details,
 * read by Newtonsoft.Json.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListPspDetailsResponse
    {
        public List<PspResponse> Psp { get; set; }
    }

    public class ListPspMobileAppDataResponse
    {
        public ListPspDetailsResponse Details { get; set; }
    }

    public class PspResponse
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }

    public class ListPspResponse
    {
        public bool Success { get; set; }
        public int Response { get; set; }
        public string Message { get; set; }
        public string BankRRN { get; set; }
        public string UpiTranlogId { get; set; }
        public string UserProfile { get; set; }
        public string SeqNo { get; set; }
        /// <summary>
        /// The C# name differs from the JSON key, so the attribute binds MobileAppDataResponse to
        /// MobileAppData; the unattributed members match their JSON names case-insensitively.
        /// </summary>
        [JsonProperty("MobileAppData")]
        public ListPspMobileAppDataResponse MobileAppDataResponse { get; set; }
    }
}
