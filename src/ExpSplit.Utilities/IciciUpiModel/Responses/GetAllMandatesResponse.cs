/*
 * Reads a mandate listing from JSON along the path MobileAppData, then details, then mandate,
 * which splits into two lists, UserAsPayee and UserAsPayer. Entries in the two lists share most
 * fields, but they differ in a few ways that matter when code treats them alike: only payee
 * entries carry payeeIFSC and payeeAccount, and refUrl is object-typed on the payee side but
 * string-typed on the payer side. Every intermediate level and each list is null when its key is
 * missing. The reply also has both a success flag and a string response code.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses;

public class GetAllMandatesResponse
{
    [JsonProperty("SeqNo")]
    public string SeqNo { get; set; }

    [JsonProperty("BankRRN")]
    public string BankRRN { get; set; }

    [JsonProperty("UserProfile")]
    public string UserProfile { get; set; }

    /// <summary>
    /// A string here, while most sibling replies use int, so code shared across replies cannot read
    /// both as one type.
    /// </summary>
    [JsonProperty("response")]
    public string Response { get; set; }

    [JsonProperty("MobileAppData")]
    public GetAllMandatesResponseMobileAppData MobileAppData { get; set; }

    [JsonProperty("success")]
    public bool Success { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }

    [JsonProperty("UpiTranlogId")]
    public string UpiTranlogId { get; set; }
}

public class GetAllMandatesResponseMobileAppData
{
    [JsonProperty("details")]
    public GetAllMandatesResponseDetails Details { get; set; }
}

public class GetAllMandatesResponseDetails
{
    [JsonProperty("mandate")]
    public GetAllMandatesResponseMandate Mandate { get; set; }
}

public class GetAllMandatesResponseMandate
{
    /// <summary>
    /// Either list may be null independently, for example when the JSON only has UserAsPayer.
    /// </summary>
    [JsonProperty("UserAsPayee")]
    public List<GetAllMandatesResponseUserAsPayee> UserAsPayee { get; set; }

    [JsonProperty("UserAsPayer")]
    public List<GetAllMandatesResponseUserAsPayer> UserAsPayer { get; set; }
}

/// <summary>
/// Mandate entries in which the user is on the payee side; the extra payee account fields come
/// after PayeeIFSC and MandateMode.
/// </summary>
public class GetAllMandatesResponseUserAsPayee
{
    [JsonProperty("note")]
    public string Note { get; set; }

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

    [JsonProperty("payerIFSC")]
    public string PayerIFSC { get; set; }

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

    /// <summary>
    /// Typed object, so Newtonsoft.Json stores a JSON string as a string, a number as a long or
    /// double, and an object as a JObject, and callers must check the runtime type.
    /// </summary>
    [JsonProperty("refUrl")]
    public object RefUrl { get; set; }

    [JsonProperty("initiatedBy")]
    public string InitiatedBy { get; set; }

    [JsonProperty("channelCode")]
    public string ChannelCode { get; set; }

    /// <summary>
    /// Kept as a string; rules such as AmountRule and DebitRule also stay raw strings, and
    /// interpreting them is left to the caller.
    /// </summary>
    [JsonProperty("amount")]
    public string Amount { get; set; }

    [JsonProperty("debitRule")]
    public string DebitRule { get; set; }

    [JsonProperty("amountRule")]
    public string AmountRule { get; set; }

    [JsonProperty("validityEnd")]
    public string ValidityEnd { get; set; }

    [JsonProperty("payeeIFSC")]
    public string PayeeIFSC { get; set; }

    [JsonProperty("payeeVA")]
    public string PayeeVA { get; set; }

    [JsonProperty("validityStart")]
    public string ValidityStart { get; set; }

    [JsonProperty("payerAccount")]
    public string PayerAccount { get; set; }

    /// <summary>
    /// Non-nullable DateTime: a missing key leaves DateTime.MinValue, while a JSON null or an
    /// unparseable string makes deserialization throw.
    /// </summary>
    [JsonProperty("createdDate")]
    public DateTime CreatedDate { get; set; }

    [JsonProperty("mandateMode")]
    public string MandateMode { get; set; }

    [JsonProperty("payeeAccount")]
    public string PayeeAccount { get; set; }

    [JsonProperty("txnId")]
    public string TxnId { get; set; }
}

/// <summary>
/// Payer-side mandate entries, which lack payeeIFSC and payeeAccount, so those values cannot be
/// read from this list.
/// </summary>
public class GetAllMandatesResponseUserAsPayer
{
    [JsonProperty("note")]
    public string Note { get; set; }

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

    [JsonProperty("payerIFSC")]
    public string PayerIFSC { get; set; }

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

    /// <summary>
    /// String here, unlike the object-typed RefUrl on payee entries, so a non-string JSON value in
    /// this slot does not bind the same way.
    /// </summary>
    [JsonProperty("refUrl")]
    public string RefUrl { get; set; }

    [JsonProperty("initiatedBy")]
    public string InitiatedBy { get; set; }

    [JsonProperty("channelCode")]
    public string ChannelCode { get; set; }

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
    public string PayerAccount { get; set; }

    /// <summary>
    /// Same DateTime rule as on payee entries: a missing key leaves DateTime.MinValue, and a null
    /// throws.
    /// </summary>
    [JsonProperty("createdDate")]
    public DateTime CreatedDate { get; set; }

    [JsonProperty("mandateMode")]
    public string MandateMode { get; set; }

    [JsonProperty("txnId")]
    public string TxnId { get; set; }
}
