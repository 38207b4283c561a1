/*
 * Holds data-only classes that Newtonsoft.Json fills when it deserializes the JSON replies of a
 * set of UPI calls (complaints, reason codes, mandates, pending requests, profile, token,
 * transactions, UPI numbers and VPAs). Most top-level classes share an envelope of success,
 * response, message, BankRRN, UpiTranlogId, UserProfile and SeqNo, plus a MobileAppData member
 * that carries the call's own payload. That payload is usually nested as MobileAppData, then
 * details, then a list or object. No class has any logic: a key that is missing leaves its
 * property at the default (null, false or 0), and a key with no matching property is skipped by
 * the serializer's default settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses
{
    /// <summary>
    /// Complaint-list reply; the complaints are at MobileAppData.Details.ComplaintList, and each
    /// hop can be null when the reply omits it, so callers must check every level before they read
    /// the list.
    /// </summary>
    public class GetComplaintListResponse
    {
        /// <summary>
        /// Typed as string here and in several other replies, but as int in
        /// GetProfileDetailsResponse, GetProfileIdBasedOnMobileNumberResponse,
        /// GetVpaDetailsResponse and GetTokenResponse, so code that compares response codes across
        /// calls must allow for both types.
        /// </summary>
        [JsonProperty("response")]
        public string Response { get; set; }

        /// <summary>
        /// Stays false when the reply has no "success" key, so a missing flag reads the same as a
        /// failure.
        /// </summary>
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
        public GetComplaintListResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }
    }

    public class GetComplaintListResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetComplaintListResponseDetails Details { get; set; }
    }

    public class GetComplaintListResponseDetails
    {
        /// <summary>
        /// Null when the key is absent and empty when the reply sends an empty array; callers that
        /// loop over it need to treat both cases.
        /// </summary>
        [JsonProperty("complaintList")]
        public List<GetComplaintListResponseComplaintList> ComplaintList { get; set; }
    }

    public class GetComplaintListResponseComplaintList
    {
        /// <summary>
        /// Declared as object, so it takes whatever token arrives: a string or number as a
        /// primitive value, or a JObject/JArray for nested JSON. Callers must check the runtime
        /// type before they convert it.
        /// </summary>
        [JsonProperty("registeredDate")]
        public object RegisteredDate { get; set; }

        [JsonProperty("orgTxnStatus")]
        public string OrgTxnStatus { get; set; }

        [JsonProperty("complaintRefNo")]
        public string ComplaintRefNo { get; set; }

        [JsonProperty("payerva")]
        public string Payerva { get; set; }

        [JsonProperty("txnType")]
        public string TxnType { get; set; }

        [JsonProperty("payeeva")]
        public string Payeeva { get; set; }

        /// <summary>
        /// Same object typing as RegisteredDate; the value is not parsed into a date here.
        /// </summary>
        [JsonProperty("txnDate")]
        public object TxnDate { get; set; }

        [JsonProperty("remarks")]
        public string Remarks { get; set; }

        [JsonProperty("txnId")]
        public string TxnId { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// Reason-code reply with a different envelope from the rest: the key is capital "Response", it
    /// adds ActCode, it has no success flag, and MobileAppData is an array of entries directly,
    /// with no details wrapper.
    /// </summary>
    public class GetComplaintReasonCodesResponse
    {
        [JsonProperty("Response")]
        public string Response { get; set; }

        [JsonProperty("MobileAppData")]
        public List<GetComplaintReasonCodesResponseMobileAppDatum> MobileAppData { get; set; }

        [JsonProperty("ActCode")]
        public string ActCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }

    public class GetComplaintReasonCodesResponseMobileAppDatum
    {
        [JsonProperty("reasonCode")]
        public string ReasonCode { get; set; }

        [JsonProperty("txnType")]
        public string TxnType { get; set; }

        /// <summary>
        /// Non-nullable int: a missing key leaves 0, while an explicit JSON null cannot be stored
        /// in an int and makes the serializer throw.
        /// </summary>
        [JsonProperty("tatDays")]
        public int TatDays { get; set; }

        [JsonProperty("flag")]
        public string Flag { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Numeric here, whereas the id on GetPendingMandatesResponseUserAsPayer is a string.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }
    }

    /// <summary>
    /// Pending-mandate reply; the mandates are at MobileAppData.Details.Mandate.UserAsPayer, which
    /// gives four nested levels that can each be null.
    /// </summary>
    public class GetPendingMandatesResponse
    {
        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("response")]
        public string Response { get; set; }

        [JsonProperty("MobileAppData")]
        public GetPendingMandatesResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }
    }

    public class GetPendingMandatesResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetPendingMandatesResponseDetails Details { get; set; }
    }

    public class GetPendingMandatesResponseDetails
    {
        [JsonProperty("mandate")]
        public GetPendingMandatesResponseMandate Mandate { get; set; }
    }

    public class GetPendingMandatesResponseMandate
    {
        /// <summary>
        /// Only the UserAsPayer list under "mandate" is mapped; any other keys in that object are
        /// dropped during deserialization.
        /// </summary>
        [JsonProperty("UserAsPayer")]
        public List<GetPendingMandatesResponseUserAsPayer> UserAsPayer { get; set; }
    }

    public class GetPendingMandatesResponseUserAsPayer
    {
        [JsonProperty("note")]
        public string Note { get; set; }

        /// <summary>
        /// Kept as text, like BlockFund, not as bool, so any check on it is a string comparison on
        /// the exact value sent.
        /// </summary>
        [JsonProperty("revokeable")]
        public string Revokeable { get; set; }

        [JsonProperty("mandateName")]
        public string MandateName { get; set; }

        [JsonProperty("blockFund")]
        public string BlockFund { get; set; }

        [JsonProperty("frequency")]
        public string Frequency { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        /// <summary>
        /// Declared as object like PayerAccount, so it holds a primitive or a JToken, depending on
        /// what the reply carries.
        /// </summary>
        [JsonProperty("payerIFSC")]
        public object PayerIFSC { get; set; }

        [JsonProperty("mandateStatus")]
        public string MandateStatus { get; set; }

        [JsonProperty("umn")]
        public string Umn { get; set; }

        [JsonProperty("payerVA")]
        public string PayerVA { get; set; }

        [JsonProperty("payerName")]
        public string PayerName { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("refUrl")]
        public string RefUrl { get; set; }

        [JsonProperty("initiatedBy")]
        public string InitiatedBy { get; set; }

        [JsonProperty("channelCode")]
        public string ChannelCode { get; set; }

        /// <summary>
        /// Held as string; a numeric JSON value is stored as its text, so arithmetic needs an
        /// explicit parse.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("debitRule")]
        public string DebitRule { get; set; }

        [JsonProperty("amountRule")]
        public string AmountRule { get; set; }

        [JsonProperty("validityEnd")]
        public string ValidityEnd { get; set; }

        [JsonProperty("payeeVA")]
        public string PayeeVA { get; set; }

        [JsonProperty("validityStart")]
        public string ValidityStart { get; set; }

        [JsonProperty("payerAccount")]
        public object PayerAccount { get; set; }

        /// <summary>
        /// The only DateTime in these classes. A missing key leaves DateTime.MinValue, a JSON null
        /// cannot be stored and throws, and a string the serializer cannot read as a date also
        /// fails.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTime CreatedDate { get; set; }

        [JsonProperty("mandateMode")]
        public string MandateMode { get; set; }

        [JsonProperty("txnId")]
        public string TxnId { get; set; }
    }

    /// <summary>
    /// Pending-request reply; unlike the list-based replies, MobileAppData.Details.Pending is a
    /// single object, not an array.
    /// </summary>
    public class GetPendingRequestResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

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
        public GetPendingRequestResponseMobileAppData MobileAppData { get; set; }
    }

    public class GetPendingRequestResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetPendingRequestResponseDetails Details { get; set; }
    }

    public class GetPendingRequestResponseDetails
    {
        [JsonProperty("pending")]
        public GetPendingRequestResponsePending Pending { get; set; }
    }

    public class GetPendingRequestResponsePending
    {
        /// <summary>
        /// Stored as the raw long the reply sends; no conversion to a date happens in this class.
        /// </summary>
        [JsonProperty("date")]
        public long Date { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        /// <summary>
        /// Integer here, while mandate and transaction amounts are strings; a JSON value with a
        /// fractional part may not fit this type.
        /// </summary>
        [JsonProperty("amount")]
        public int Amount { get; set; }

        [JsonProperty("seqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("payeeMccType")]
        public string PayeeMccType { get; set; }

        [JsonProperty("expireAfter")]
        public string ExpireAfter { get; set; }

        [JsonProperty("payeeVa")]
        public string PayeeVa { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        /// <summary>
        /// Integer inside the pending item, while the envelope's UpiTranlogId on every reply class
        /// is a string.
        /// </summary>
        [JsonProperty("upiTranlogId")]
        public int UpiTranlogId { get; set; }

        [JsonProperty("payerVa")]
        public string PayerVa { get; set; }

        [JsonProperty("refUrl")]
        public string RefUrl { get; set; }

        [JsonProperty("payeeMccCode")]
        public string PayeeMccCode { get; set; }

        [JsonProperty("direction")]
        public string Direction { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("PayeeVerifiedMerchant")]
        public string PayeeVerifiedMerchant { get; set; }
    }

    /// <summary>
    /// Profile reply whose response code is an int, so a non-numeric string in "response" makes
    /// deserialization fail.
    /// </summary>
    public class GetProfileDetailsResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("response")]
        public int Response { get; set; }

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
        public GetProfileDetailsResponseMobileAppData MobileAppData { get; set; }
    }

    /// <summary>
    /// Besides the account list under details, this payload carries email, name and mobile directly
    /// on MobileAppData.
    /// </summary>
    public class GetProfileDetailsResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetProfileDetailsResponseDetails Details { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("mobile")]
        public string Mobile { get; set; }
    }

    public class GetProfileDetailsResponseDetails
    {
        [JsonProperty("accounts")]
        public List<GetProfileDetailsResponseAccount> Accounts { get; set; }
    }

    public class GetProfileDetailsResponseAccount
    {
        [JsonProperty("mmid")]
        public string Mmid { get; set; }

        /// <summary>
        /// The JSON key contains a hyphen and cannot be a C# identifier, so the attribute is the
        /// only way this property gets bound; DefaultCredit works the same way.
        /// </summary>
        [JsonProperty("default-debit")]
        public string DefaultDebit { get; set; }

        [JsonProperty("default-credit")]
        public string DefaultCredit { get; set; }

        [JsonProperty("account")]
        public string Account { get; set; }

        [JsonProperty("va")]
        public string Va { get; set; }

        [JsonProperty("ifsc")]
        public string Ifsc { get; set; }
    }

    /// <summary>
    /// Reply whose MobileAppData is a plain string and not a nested object, so the payload is kept
    /// unparsed.
    /// </summary>
    public class GetProfileIdBasedOnMobileNumberResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("response")]
        public int Response { get; set; }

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

        /// <summary>
        /// Expects a JSON string or null; if the reply sends an object or array under this key,
        /// reading it into a string fails.
        /// </summary>
        [JsonProperty("MobileAppData")]
        public string MobileAppData { get; set; }
    }

    /// <summary>
    /// Unlike the other classes, this one has no JsonProperty attributes; deserialization relies on
    /// Newtonsoft's case-insensitive fallback to match keys such as "success" to Success, and
    /// serialization writes the PascalCase names.
    /// </summary>
    public class GetTokenResponse
    {
        public bool Success { get; set; }

        public int Response { get; set; }

        public string Message { get; set; }

        public string BankRRN { get; set; }

        public string UpiTranlogId { get; set; }

        public string UserProfile { get; set; }

        public string SeqNo { get; set; }

        /// <summary>
        /// Like the mobile-number reply, the payload stays a raw string, so any structure inside it
        /// needs a separate parse.
        /// </summary>
        public string MobileAppData { get; set; }
    }

    /// <summary>
    /// Transaction-details reply; the entries are at MobileAppData.Details.TransactionList.
    /// </summary>
    public class GetTransactionDetailsResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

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
        public GetTransactionDetailsResponseMobileAppData MobileAppData { get; set; }
    }

    public class GetTransactionDetailsResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetTransactionDetailsResponseDetails Details { get; set; }
    }

    public class GetTransactionDetailsResponseDetails
    {
        /// <summary>
        /// The key uses an underscore, and the attribute binds it to the PascalCase property;
        /// ref_id and ref_url on the entries work the same way.
        /// </summary>
        [JsonProperty("transaction_list")]
        public List<GetTransactionDetailsResponseTransactionList> TransactionList { get; set; }
    }

    /// <summary>
    /// Field-for-field the same as GetTransactionHistoryResponseTransactionList but a separate
    /// type, so a change to the reply format must be made in both classes, and values cannot be
    /// assigned across them without mapping.
    /// </summary>
    public class GetTransactionDetailsResponseTransactionList
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("seqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        /// <summary>
        /// Amounts are text, like every other field on this entry; totals need an explicit parse.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("payerVa")]
        public string PayerVa { get; set; }

        [JsonProperty("payerName")]
        public string PayerName { get; set; }

        [JsonProperty("payerMaskedAccount")]
        public string PayerMaskedAccount { get; set; }

        [JsonProperty("payerIfsc")]
        public string PayerIfsc { get; set; }

        [JsonProperty("payerAccountProvider")]
        public string PayerAccountProvider { get; set; }

        [JsonProperty("payeeVa")]
        public string PayeeVa { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        [JsonProperty("payeeMaskedAccount")]
        public string PayeeMaskedAccount { get; set; }

        [JsonProperty("payeeIfsc")]
        public string PayeeIfsc { get; set; }

        [JsonProperty("payeeAccountProvider")]
        public string PayeeAccountProvider { get; set; }

        [JsonProperty("rrn")]
        public string Rrn { get; set; }

        [JsonProperty("ref_id")]
        public string RefId { get; set; }

        [JsonProperty("ref_url")]
        public string RefUrl { get; set; }

        /// <summary>
        /// Kept as the string the reply sends; no date parsing happens here.
        /// </summary>
        [JsonProperty("date")]
        public string Date { get; set; }
    }

    /// <summary>
    /// Transaction-history reply with the same envelope and nesting as
    /// GetTransactionDetailsResponse.
    /// </summary>
    public class GetTransactionHistoryResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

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
        public GetTransactionHistoryResponseMobileAppData MobileAppData { get; set; }
    }

    public class GetTransactionHistoryResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetTransactionHistoryResponseDetails Details { get; set; }
    }

    public class GetTransactionHistoryResponseDetails
    {
        /// <summary>
        /// Same underscore key as the details reply, mapped to its own entry type.
        /// </summary>
        [JsonProperty("transaction_list")]
        public List<GetTransactionHistoryResponseTransactionList> TransactionList { get; set; }
    }

    /// <summary>
    /// Mirrors the transaction-details entry; keep the two in step when fields change.
    /// </summary>
    public class GetTransactionHistoryResponseTransactionList
    {
        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("seqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("amount")]
        public string Amount { get; set; }

        [JsonProperty("currency")]
        public string Currency { get; set; }

        [JsonProperty("note")]
        public string Note { get; set; }

        [JsonProperty("payerVa")]
        public string PayerVa { get; set; }

        [JsonProperty("payerName")]
        public string PayerName { get; set; }

        [JsonProperty("payerMaskedAccount")]
        public string PayerMaskedAccount { get; set; }

        [JsonProperty("payerIfsc")]
        public string PayerIfsc { get; set; }

        [JsonProperty("payerAccountProvider")]
        public string PayerAccountProvider { get; set; }

        [JsonProperty("payeeVa")]
        public string PayeeVa { get; set; }

        [JsonProperty("payeeName")]
        public string PayeeName { get; set; }

        [JsonProperty("payeeMaskedAccount")]
        public string PayeeMaskedAccount { get; set; }

        [JsonProperty("payeeIfsc")]
        public string PayeeIfsc { get; set; }

        [JsonProperty("payeeAccountProvider")]
        public string PayeeAccountProvider { get; set; }

        [JsonProperty("rrn")]
        public string Rrn { get; set; }

        [JsonProperty("ref_id")]
        public string RefId { get; set; }

        [JsonProperty("ref_url")]
        public string RefUrl { get; set; }

        [JsonProperty("date")]
        public string Date { get; set; }
    }

    /// <summary>
    /// UPI-number status reply; like the reason-code reply it uses capital "Response" and ActCode,
    /// but it also has success, message and the other envelope fields.
    /// </summary>
    public class GetUpiNumberStatusResponse
    {
        [JsonProperty("Response")]
        public string Response { get; set; }

        [JsonProperty("SeqNo")]
        public string SeqNo { get; set; }

        [JsonProperty("BankRRN")]
        public string BankRRN { get; set; }

        [JsonProperty("UserProfile")]
        public string UserProfile { get; set; }

        [JsonProperty("MobileAppData")]
        public GetUpiNumberStatusResponseMobileAppData MobileAppData { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("ActCode")]
        public string ActCode { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("UpiTranlogId")]
        public string UpiTranlogId { get; set; }
    }

    /// <summary>
    /// No details wrapper: result and the status list sit directly on MobileAppData.
    /// </summary>
    public class GetUpiNumberStatusResponseMobileAppData
    {
        [JsonProperty("result")]
        public string Result { get; set; }

        /// <summary>
        /// Each entry pairs a UPI number with its VPA and carries type and status as free text.
        /// </summary>
        [JsonProperty("upiNumberStatus")]
        public List<GetUpiNumberStatusResponseUpiNumberStatus> UpiNumberStatus { get; set; }
    }

    public class GetUpiNumberStatusResponseUpiNumberStatus
    {
        [JsonProperty("upiNumber")]
        public string UpiNumber { get; set; }

        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        [JsonProperty("upiNumberType")]
        public string UpiNumberType { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// VPA-details reply with an int response code; the VPAs are at MobileAppData.Details.Vpalist.
    /// </summary>
    public class GetVpaDetailsResponse
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("response")]
        public int Response { get; set; }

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
        public GetVpaDetailsResponseMobileAppData MobileAppData { get; set; }
    }

    public class GetVpaDetailsResponseMobileAppData
    {
        [JsonProperty("details")]
        public GetVpaDetailsResponseDetails Details { get; set; }
    }

    public class GetVpaDetailsResponseDetails
    {
        /// <summary>
        /// The key is all lowercase, "vpalist", and the attribute maps it to the property; the list
        /// is null when the key is absent.
        /// </summary>
        [JsonProperty("vpalist")]
        public List<GetVpaDetailsResponseVpalist> Vpalist { get; set; }
    }

    /// <summary>
    /// Each entry has just the address and a display name; other keys in the entry are dropped.
    /// </summary>
    public class GetVpaDetailsResponseVpalist
    {
        [JsonProperty("vpa")]
        public string Vpa { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
