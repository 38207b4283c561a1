using ExpSplit.Entities;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Dtos;

/// <summary>
/// Each side has both an account id and a contact id, all nullable. IsLender tells which side the
/// user is on.
/// </summary>
public class LendEditDto
{
    public int Id { get; set; }
    public bool IsLender { get; set; }
    public string? LenderUserId { get; set; }
    public int? LenderUserContactId { get; set; }
    public string? BorrowerUserId { get; set; }
    public int? BorrowerUserContactId { get; set; }
    public string? Description { get; set; }
    public decimal Amount { get; set; }
    public DateTime LendDate { get; set; }
    public DateTime DueDate { get; set; }
    public int CurrencyId { get; set; }
    public string? CurrencySymbol { get; set; }
    public decimal SettledAmount { get; set; }
}

/// <summary>
/// Inherits every edit field, so a detail can be bound wherever an edit DTO is expected.
/// </summary>
public class LendDetailDto : LendEditDto
{
    /// <summary>
    /// Interest and fee values are null when not given, which is distinct from zero.
    /// </summary>
    public decimal? LenderInterest { get; set; }
    public decimal? BorrowerInterest { get; set; }
    public decimal? OtherFee { get; set; }
    public string? OtherFeeDescription { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedDate { get; set; }
    /// <summary>The open balance in the user's default currency.</summary>
    public decimal? TotalAmount { get; set; }
}

/// <summary>
/// The UserName members join first and last name and trim the result, so "Ann" with a null last
/// name gives "Ann". They are null whenever the matching UserId is null, even if names are set.
/// </summary>
public class LendListItemDto
{
    public int Id { get; set; }
    public bool IsLender { get; set; }
    public string? LenderUserId { get; set; }
    public int? LenderUserContactId { get; set; }
    public string? LenderNickName { get; set; }
    public string? LenderFirstName { get; set; }
    public string? LenderLastName { get; set; }
    public string? BorrowerUserId { get; set; }
    public int? BorrowerUserContactId { get; set; }
    public string? BorrowerNickName { get; set; }
    public string? BorrowerFirstName { get; set; }
    public string? BorrowerLastName { get; set; }
    public string? Note { get; set; }
    public decimal Amount { get; set; }
    /// <summary>
    /// Starts empty, so a lend with no settlements sums to zero.
    /// </summary>
    public IEnumerable<LendSettlement> SettlementAmounts { get; set; } = new List<LendSettlement>();
    public string? CurrencySymbol { get; set; }
    public DateTime LendDate { get; set; }
    public int CurrencyId { get; set; }
    /// <summary>The open balance in the user's default currency.</summary>
    public decimal TotalBalance { get; set; }
    /// <summary>Active unless the repository marks the lend settled.</summary>
    public RecordStatus Status { get; set; } = RecordStatus.Active;

    /// <summary>The lender's account name, when the lender has an account.</summary>
    public string? LenderUserName => LenderUserId != null ? $"{LenderFirstName} {LenderLastName}".Trim() : null;
    /// <summary>The name the user gave the lender's contact.</summary>
    public string? DisplayLenderUserName => LenderNickName;
    /// <summary>The borrower's account name, when the borrower has an account.</summary>
    public string? BorrowerUserName => BorrowerUserId != null ? $"{BorrowerFirstName} {BorrowerLastName}".Trim() : null;
    /// <summary>The name the user gave the borrower's contact.</summary>
    public string? DisplayBorrowerUserName => BorrowerNickName;
}

public class LendSettlementEditDto
{
    public int Id { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}
