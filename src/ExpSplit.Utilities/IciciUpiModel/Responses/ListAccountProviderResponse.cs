/*
 * Typed shape of the account-provider list reply, read with Newtonsoft.Json; the providers list is
 * nested as MobileAppData, then Details, then Providers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class ListAccountProviderDetails
    {
        public List<ListAccountProviderProvider> Providers { get; set; }
    }

    public class ListAccountProviderMobileAppData
    {
        public ListAccountProviderDetails Details { get; set; }
    }

    public class ListAccountProviderProvider
    {
        public string Id { get; set; }
        /// <summary>
        /// Hyphenated JSON names cannot match a C# property by name, so RegMobFormat and
        /// AccountProvider are bound explicitly; the other members match their JSON names
        /// case-insensitively.
        /// </summary>
        [JsonProperty("reg-mob-format")]
        public string RegMobFormat { get; set; }
        public string Iin { get; set; }
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }
    }

    public class ListAccountProviderResponse
    {
        public bool Success { get; set; }
        public int Response { get; set; }
        public string Message { get; set; }
        public string BankRRN { get; set; }
        public string UpiTranlogId { get; set; }
        public string UserProfile { get; set; }
        public string SeqNo { get; set; }
        public ListAccountProviderMobileAppData MobileAppData { get; set; }
    }
}
