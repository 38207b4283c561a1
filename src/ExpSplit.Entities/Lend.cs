/*
 * Money lent between two parties, each identified by a user id or a contact id, with amount,
 * currency, dates and its settlements. LendFactory fills it and places the acting user on one
 * side.
 */
using ExpSplit.DataLayer;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class Lend
{
    public int Id { get; set; }
    /// <summary>
    /// When true, LendFactory stores the acting user as lender; when false, as borrower.
    /// </summary>
    public bool IsLender { get; set; }
    public string? LenderUserId { get; set; }
    public User? LenderUser { get; set; }
    public int? LenderUserContactId { get; set; }
    public UserContact? LenderUserContact { get; set; }
    public string? BorrowerUserId { get; set; }
    public User? BorrowerUser { get; set; }
    public int? BorrowerUserContactId { get; set; }
    public UserContact? BorrowerUserContact { get; set; }
    public string? Description { get; set; }
    public decimal Amount { get; set; }
    /// <summary>
    /// LendFactory never sets the interest and fee fields, so they stay null after its Create and
    /// Update.
    /// </summary>
    public decimal? LenderInterest { get; set; }
    public decimal? BorrowerInterest { get; set; }
    public decimal? OtherFee { get; set; }
    public string? OtherFeeDescription { get; set; }
    public decimal? BorrowerDefaultRateMultiplier { get; set; }
    public decimal? LenderDefaultRateMultiplier { get; set; }
    public DateTime LendDate { get; set; }
    public DateTime DueDate { get; set; }
    public int CurrencyId { get; set; }
    public Currency? Currency { get; set; }
    public RecordStatus Status { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
    public string? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public List<LendSettlement>? LendSettlements { get; set; }
}
