/*
 * Request bodies for expenses, their participants, list filtering and settlements. The edit model
 * reuses every add field and adds Id, and the filter adds a date range and a paid-expenses flag to
 * the shared paging and sorting.
 */
using System.ComponentModel.DataAnnotations;

namespace ExpSplit.Models;

public class ExpenseAddModel
{
    /// <summary>
    /// Declaring these value types nullable lets [Required] reject a missing value instead of
    /// accepting a default of 0.
    /// </summary>
    [Required]
    public int? ExpenseCategoryId { get; set; }
    public int? UserGroupId { get; set; }
    [MaxLength(300)]
    public string? Description { get; set; }
    [Required]
    public decimal? Amount { get; set; }
    public bool? SplitEqually { get; set; }
    [Required]
    public DateTime? ExpenseDate { get; set; }
    /// <summary>
    /// CurrencyId is neither nullable nor required, so an omitted value binds as 0.
    /// </summary>
    public int CurrencyId { get; set; }
    public List<ExpenseParticipantModel>? Participants { get; set; }
}

public class ExpenseEditModel : ExpenseAddModel
{
    [Required]
    public int Id { get; set; }
}

/// <summary>A share of an expense: a registered user (UserId) or a contact (UserContactId). Id is set for an existing participant.</summary>
public class ExpenseParticipantModel
{
    public int? Id { get; set; }
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
    public decimal OwedAmount { get; set; }
    public decimal? Share { get; set; }
}

public class ExpenseFilterModel : FilterModel
{
    public ExpenseFilter Filter { get; set; } = new();
}

public class ExpenseFilter
{
    public DateRangeModel DateRange { get; set; } = new();
    public bool ShowPaidExpenses { get; set; }
}

public class ExpenseSettlementAddModel
{
    public int ExpenseParticipantId { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}

public class ExpenseSettlementEditModel
{
    public int Id { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}
