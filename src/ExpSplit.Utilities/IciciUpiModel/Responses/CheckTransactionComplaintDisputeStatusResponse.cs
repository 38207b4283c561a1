/*
 * Reads a JSON reply whose MobileAppData nests details, then a Transactions list, in which each
 * entry wraps one Txninfo object. Each Txninfo holds transaction fields plus a PayeeInfo and a
 * PayerInfo block, and the two blocks mirror each other field for field. Every leaf value, amounts
 * and times included, stays a string, so callers parse and validate them themselves. Any missing
 * key along the path leaves null, so code reaching a Txninfo has to check MobileAppData, Details,
 * Transactions and each entry in turn.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ExpSplit.Utilities.IciciUpiModel.Responses;

public class CheckTransactionComplaintDisputeStatusResponse
{
    /// <summary>
    /// A string response code with an ActCode beside it, and no success flag, as in the
    /// blocked-list reply.
    /// </summary>
    [JsonProperty("response")]
    public string Response { get; set; }

    [JsonProperty("ActCode")]
    public string ActCode { get; set; }

    [JsonProperty("message")]
    public string Message { get; set; }

    [JsonProperty("BankRRN")]
    public string BankRRN { get; set; }

    [JsonProperty("UpiTranlogId")]
    public string UpiTranlogId { get; set; }

    [JsonProperty("UserProfile")]
    public string UserProfile { get; set; }

    [JsonProperty("MobileAppData")]
    public CheckTransactionComplaintDisputeStatusResponseMobileAppData MobileAppData { get; set; }

    [JsonProperty("SeqNo")]
    public string SeqNo { get; set; }
}

public class CheckTransactionComplaintDisputeStatusResponseMobileAppData
{
    [JsonProperty("details")]
    public CheckTransactionComplaintDisputeStatusResponseDetails Details { get; set; }
}

public class CheckTransactionComplaintDisputeStatusResponseDetails
{
    /// <summary>
    /// Null if the key is missing; each element needs its own null check on Txninfo before its
    /// fields are read.
    /// </summary>
    [JsonProperty("Transactions")]
    public List<CheckTransactionComplaintDisputeStatusResponseTransaction> Transactions { get; set; }
}

public class CheckTransactionComplaintDisputeStatusResponseTransaction
{
    /// <summary>
    /// The extra Txninfo level means a caller reads Transactions[i].Txninfo.TxnID rather than
    /// Transactions[i].TxnID.
    /// </summary>
    [JsonProperty("Txninfo")]
    public CheckTransactionComplaintDisputeStatusResponseTxninfo Txninfo { get; set; }
}

public class CheckTransactionComplaintDisputeStatusResponseTxninfo
{
    [JsonProperty("TxnID")]
    public string TxnID { get; set; }

    [JsonProperty("Custrefno")]
    public string Custrefno { get; set; }

    /// <summary>
    /// Kept as the raw string, so no date parsing happens during deserialization, and its format is
    /// whatever the JSON carries.
    /// </summary>
    [JsonProperty("TxnDT")]
    public string TxnDT { get; set; }

    [JsonProperty("TxnType")]
    public string TxnType { get; set; }

    [JsonProperty("TxnSubType")]
    public string TxnSubType { get; set; }

    [JsonProperty("Initmode")]
    public string Initmode { get; set; }

    [JsonProperty("Purpose")]
    public string Purpose { get; set; }

    [JsonProperty("FinalRespCode")]
    public string FinalRespCode { get; set; }

    [JsonProperty("ErrCode")]
    public string ErrCode { get; set; }

    /// <summary>
    /// Amounts stay strings; a caller comparing OriginalAmount with SettledAmount has to parse
    /// both, for example with decimal.Parse, and handle null or blank values.
    /// </summary>
    [JsonProperty("OriginalAmount")]
    public string OriginalAmount { get; set; }

    [JsonProperty("SettledAmount")]
    public string SettledAmount { get; set; }

    [JsonProperty("CycleName")]
    public string CycleName { get; set; }

    /// <summary>
    /// Null when the JSON has no PayeeInfo key, even if PayerInfo is present.
    /// </summary>
    [JsonProperty("PayeeInfo")]
    public CheckTransactionComplaintDisputeStatusResponsePayeeInfo PayeeInfo { get; set; }

    [JsonProperty("PayerInfo")]
    public CheckTransactionComplaintDisputeStatusResponsePayerInfo PayerInfo { get; set; }
}

/// <summary>
/// Payee-side fields; the Bene-prefixed names and the Pye codes pair with the Remi-prefixed names
/// and the Pyr codes in the payer block.
/// </summary>
public class CheckTransactionComplaintDisputeStatusResponsePayeeInfo
{
    [JsonProperty("PayeeVPA")]
    public string PayeeVPA { get; set; }

    [JsonProperty("PayeeMCCCode")]
    public string PayeeMCCCode { get; set; }

    [JsonProperty("BeneOrgID")]
    public string BeneOrgID { get; set; }

    [JsonProperty("BeneAccno")]
    public string BeneAccno { get; set; }

    [JsonProperty("BeneIFSC")]
    public string BeneIFSC { get; set; }

    [JsonProperty("BeneAccType")]
    public string BeneAccType { get; set; }

    [JsonProperty("PyeRespCode")]
    public string PyeRespCode { get; set; }

    [JsonProperty("PyeRevRespCode")]
    public string PyeRevRespCode { get; set; }
}

/// <summary>
/// Payer-side counterpart to the payee block, with matching field positions but Remi and Pyr
/// prefixes.
/// </summary>
public class CheckTransactionComplaintDisputeStatusResponsePayerInfo
{
    [JsonProperty("PayerVPA")]
    public string PayerVPA { get; set; }

    [JsonProperty("PayerMCCCode")]
    public string PayerMCCCode { get; set; }

    [JsonProperty("RemiOrgID")]
    public string RemiOrgID { get; set; }

    [JsonProperty("RemiAccno")]
    public string RemiAccno { get; set; }

    [JsonProperty("RemiIFSC")]
    public string RemiIFSC { get; set; }

    [JsonProperty("RemiAccType")]
    public string RemiAccType { get; set; }

    [JsonProperty("PyrRespCode")]
    public string PyrRespCode { get; set; }

    [JsonProperty("PyrRevRespCode")]
    public string PyrRevRespCode { get; set; }
}
