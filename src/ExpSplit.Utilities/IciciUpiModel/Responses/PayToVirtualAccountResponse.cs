/*
 * Models the flat pay-to-virtual-account reply without JsonProperty attributes; when reading,
 * Newtonsoft.Json still binds camel-case keys to these names case-insensitively.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    public class PayToVirtualAccountResponse
    {
        public bool Success { get; set; }
        public int Response { get; set; }
        public string Message { get; set; }
        public string BankRRN { get; set; }
        public string UpiTranlogId { get; set; }
        public string UserProfile { get; set; }
        public string SeqNo { get; set; }
        public string MobileAppData { get; set; }
    }
}
