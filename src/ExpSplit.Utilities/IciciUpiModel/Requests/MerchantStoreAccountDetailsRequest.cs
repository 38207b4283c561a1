/*
 * Defines a flat object whose string properties Newtonsoft.Json writes to, or fills from, one JSON
 * object, each under the key in its JsonProperty attribute. No property has a default or a check,
 * so whatever the caller sets, including null, reaches the serializer unchanged. Its first
 * thirteen keys match StoreAccountDetailsRequest one for one and in the same order, and the rest
 * extend that set.
 */
namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    using Newtonsoft.Json;

    /// <summary>
    /// The class does not inherit from StoreAccountDetailsRequest. A key renamed or added there
    /// must be changed here by hand to keep the shared part of the two objects alike.
    /// </summary>
    public class MerchantStoreAccountDetailsRequest
    {
        /// <summary>
        /// The attribute string, not the property name, is the JSON key. Renaming the C# property
        /// leaves the JSON unchanged, while editing the string changes the key that is written.
        /// </summary>
        [JsonProperty("device-id")]
        public string DeviceId { get; set; }

        [JsonProperty("seq-no")]
        public string SeqNo { get; set; }

        [JsonProperty("channel-code")]
        public string ChannelCode { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("account-number")]
        public string AccountNumber { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }

        [JsonProperty("mmid")]
        public string Mmid { get; set; }

        [JsonProperty("virtual-address")]
        public string VirtualAddress { get; set; }

        [JsonProperty("account-type")]
        public string AccountType { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// default-debit and default-credit are strings rather than booleans, so the exact text the
        /// caller sets is written as a JSON string, not as true or false.
        /// </summary>
        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        [JsonProperty("mcc")]
        public string Mcc { get; set; }

        [JsonProperty("merchant-type")]
        public string MerchantType { get; set; }

        [JsonProperty("mid")]
        public string Mid { get; set; }

        [JsonProperty("msid")]
        public string Msid { get; set; }

        [JsonProperty("mtid")]
        public string Mtid { get; set; }

        [JsonProperty("brand")]
        public string Brand { get; set; }

        [JsonProperty("legal")]
        public string Legal { get; set; }

        [JsonProperty("franchise")]
        public string Franchise { get; set; }

        [JsonProperty("allow-payment-from-od")]
        public string AllowPaymentFromOd { get; set; }

        [JsonProperty("ownership-type")]
        public string OwnershipType { get; set; }

        /// <summary>
        /// From here several keys switch from hyphenated lower case to camelCase, such as
        /// institutionType and merchantCategoryIdentifier. The serializer writes each string
        /// exactly as spelled, so any edit to its casing changes the key.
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

        /// <summary>
        /// The three payee-consent keys go back to the hyphenated style. PayToMerchantVpaRequest
        /// uses the same three keys with the same spelling.
        /// </summary>
        [JsonProperty("payee-consent-name")]
        public string PayeeConsentName { get; set; }

        [JsonProperty("payee-consent-type")]
        public string PayeeConsentType { get; set; }

        [JsonProperty("payee-consent-value")]
        public string PayeeConsentValue { get; set; }
    }

}
