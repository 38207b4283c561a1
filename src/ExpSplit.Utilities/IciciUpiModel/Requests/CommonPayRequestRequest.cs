/*
 * Holds the fields of a general pay request, for serialization with Newtonsoft.Json. Alongside
 * payer, payee, account and device fields, it carries optional merchant, QR, tax, consent and
 * invoice details. Each attribute fixes the JSON key string exactly, and every value is a string,
 * so no dates, amounts or flags are formatted by this class. Properties the caller leaves null are
 * still written as null keys under default serializer settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class CommonPayRequestRequest
    {
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("mpin")]
        public string Mpin { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        /// <summary>
        /// Amount and MinAmount are separate keys, and both are sent as the text given, with no
        /// check that one is at least the other.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("profile-id")]
        public string ProfileId { get; set; }

        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("pre-approved")]
        public string PreApproved { get; set; }

        /// <summary>
        /// UseDefaultAcc, DefaultDebit and DefaultCredit are string flags, not booleans, so they
        /// reach the JSON unconverted.
        /// </summary>
        [JsonProperty("use-default-acc")]
        public string UseDefaultAcc { get; set; }

        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        [JsonProperty("payee-name")]
        public string PayeeName { get; set; }

        [JsonProperty("txn-type")]
        public string TxnType { get; set; }

        [JsonProperty("min-amount")]
        public string MinAmount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("ref-url")]
        public string RefUrl { get; set; }

        /// <summary>
        /// From institutionType through initiationMode the keys are camelCase, unlike the
        /// hyphenated keys above. Each key is written exactly as its attribute spells it, so
        /// changing case here changes the wire name.
        /// </summary>
        [JsonProperty("institutionType")]
        public string InstitutionType { get; set; }

        [JsonProperty("route")]
        public string Route { get; set; }

        [JsonProperty("nameValue")]
        public string NameValue { get; set; }

        [JsonProperty("purposeCode")]
        public string PurposeCode { get; set; }

        [JsonProperty("originatorName")]
        public string OriginatorName { get; set; }

        [JsonProperty("originatorType")]
        public string OriginatorType { get; set; }

        [JsonProperty("refNo")]
        public string RefNo { get; set; }

        [JsonProperty("addressLocation")]
        public string AddressLocation { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("merchantCategoryIdentifier")]
        public string MerchantCategoryIdentifier { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        [JsonProperty("geocode")]
        public string Geocode { get; set; }

        [JsonProperty("initiationMode")]
        public string InitiationMode { get; set; }

        [JsonProperty("mcc")]
        public string Mcc { get; set; }

        /// <summary>
        /// The QR fields are plain strings, so QrTs and QrExpireTs carry whatever timestamp text is
        /// set; no date parsing or ordering check happens here.
        /// </summary>
        [JsonProperty("qr-ver")]
        public string QrVer { get; set; }

        [JsonProperty("qr-medium")]
        public string QrMedium { get; set; }

        [JsonProperty("qr-ts")]
        public string QrTs { get; set; }

        [JsonProperty("qr-expire-ts")]
        public string QrExpireTs { get; set; }

        [JsonProperty("pin-code")]
        public string PinCode { get; set; }

        [JsonProperty("payer-consent-name")]
        public string PayerConsentName { get; set; }

        [JsonProperty("payer-consent-type")]
        public string PayerConsentType { get; set; }

        /// <summary>
        /// The tax keys are written as spelled: "cgst" is lowercase, while "Sgst", "Cess", "Igst"
        /// and "Gstin" start with a capital letter. That casing is what appears in the output.
        /// </summary>
        [JsonProperty("cgst")]
        public string Cgst { get; set; }

        [JsonProperty("Sgst")]
        public string Sgst { get; set; }

        [JsonProperty("Cess")]
        public string Cess { get; set; }

        [JsonProperty("Igst")]
        public string Igst { get; set; }

        [JsonProperty("gst-incentive")]
        public string GstIncentive { get; set; }

        [JsonProperty("gst-pct")]
        public string GstPct { get; set; }

        [JsonProperty("Gstin")]
        public string Gstin { get; set; }

        [JsonProperty("payee-consent-name")]
        public string PayeeConsentName { get; set; }

        [JsonProperty("payee-consent-type")]
        public string PayeeConsentType { get; set; }

        [JsonProperty("payee-consent-value")]
        public string PayeeConsentValue { get; set; }

        [JsonProperty("invoice-name")]
        public string InvoiceName { get; set; }

        [JsonProperty("invoice-no")]
        public string InvoiceNo { get; set; }

        /// <summary>
        /// InvoiceDate is a string, so its format is set entirely by the caller.
        /// </summary>
        [JsonProperty("invoice-date")]
        public string InvoiceDate { get; set; }

        [JsonProperty("ptc-mobile")]
        public string PtcMobile { get; set; }
    }
}
