/*
 * Maps the PSP key list reply for Newtonsoft.Json. The envelope leads through MobileAppData and
 * details to a list of key entries, each carrying a code, type, owner, ki and the key value as
 * text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListPspKeysResponseDetails
    {
        /// <summary>
        /// Although named Key, this holds the whole list of key entries from the JSON key array.
        /// </summary>
        [JsonProperty("key")]
        public List<ListPspKeysResponseKey> Key { get; set; }
    }

    public class ListPspKeysResponseKey
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("owner")]
        public string Owner { get; set; }

        [JsonProperty("ki")]
        public string Ki { get; set; }

        [JsonProperty("key-value")]
        public string KeyValue { get; set; }
    }

    public class ListPspKeysResponseMobileAppData
    {
        [JsonProperty("details")]
        public ListPspKeysResponseDetails Details { get; set; }
    }

    public class ListPspKeysResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        /// <summary>
        /// Response is a string in this reply, unlike the int used by most other responses here, so
        /// it accepts either a numeric or a text code.
        /// </summary>
        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("MobileAppData")]
        public ListPspKeysResponseMobileAppData MobileAppData { get; set; }
    }
}
