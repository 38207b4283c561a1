/*
 * Body for a merchant collect call, the largest here. It holds payer and payee addresses with
 * amount, note and expire-after, the payee account details, merchant fields such as mcc and
 * merchant-type, optional payer account validation, payee consent, and tax and invoice data. Every
 * value is a string and every property has an explicit JsonProperty key.
 */
using Newtonsoft.Json;

namespace ExpSplit.Utilities.IciciUpiModel.Requests
{
    public class MerchantCollectRequestRequest
    {
        [JsonProperty("account-provider")]
        public string AccountProvider { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        [JsonProperty("payer-va")]
        public string PayerVa { get; set; }

        [JsonProperty("payee-va")]
        public string PayeeVa { get; set; }

        /// <summary>
        /// Amount and min-amount are strings, so decimal formatting is left to the caller; 250.5
        /// set as "250.50" is sent exactly that way.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("expire-after")]
        public string ExpireAfter { get; set; }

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

        [JsonProperty("mcc")]
        public string Mcc { get; set; }

        [JsonProperty("merchant-type")]
        public string MerchantType { get; set; }

        [JsonProperty("ref-id")]
        public string RefId { get; set; }

        [JsonProperty("payer-name")]
        public string PayerName { get; set; }

        /// <summary>
        /// validate-payer-account goes together with payer-account and payer-ifsc; this class only
        /// carries the three strings and does not check that they are set together.
        /// </summary>
        [JsonProperty("validate-payer-account")]
        public string ValidatePayerAccount { get; set; }

        [JsonProperty("payer-account")]
        public string PayerAccount { get; set; }

        [JsonProperty("payer-ifsc")]
        public string PayerIfsc { get; set; }

        [JsonProperty("min-amount")]
        public string MinAmount { get; set; }

        [JsonProperty("payee-consent-name")]
        public string PayeeConsentName { get; set; }

        [JsonProperty("payee-consent-type")]
        public string PayeeConsentType { get; set; }

        [JsonProperty("payee-consent-value")]
        public string PayeeConsentValue { get; set; }

        [JsonProperty("pin-code")]
        public string PinCode { get; set; }

        [JsonProperty("reg-id-no")]
        public string RegIdNo { get; set; }

        /// <summary>
        /// Tier, Gst, Cgst, Sgst, Cess and Gstin use capitalized keys, while st-incentive and
        /// gst-pct are lowercase and hyphenated, so changing any attribute's spelling changes the
        /// JSON sent.
        /// </summary>
        [JsonProperty("Tier")]
        public string Tier { get; set; }

        [JsonProperty("Gst")]
        public string Gst { get; set; }

        [JsonProperty("Cgst")]
        public string Cgst { get; set; }

        [JsonProperty("Sgst")]
        public string Sgst { get; set; }

        [JsonProperty("Cess")]
        public string Cess { get; set; }

        [JsonProperty("st-incentive")]
        public string StIncentive { get; set; }

        [JsonProperty("gst-pct")]
        public string GstPct { get; set; }

        [JsonProperty("Gstin")]
        public string Gstin { get; set; }

        /// <summary>
        /// invoice-name, invoice-no and invoice-date are plain strings; this class applies no date
        /// format, so invoice-date goes out as whatever text the caller sets.
        /// </summary>
        [JsonProperty("invoice-name")]
        public string InvoiceName { get; set; }

        [JsonProperty("invoice-no")]
        public string InvoiceNo { get; set; }

        [JsonProperty("invoice-date")]
        public string InvoiceDate { get; set; }

        [JsonProperty("ptc-mobile")]
        public string PtcMobile { get; set; }
    }
}
