using System.ComponentModel.DataAnnotations;

namespace ExpSplit.Models;

/// <summary>
/// The two sides of a lend. The user's own side is taken from the signed-in user; the other side is a user
/// (UserId), a contact (UserContactId), or a new contact to create from <see cref="Contact"/>.
/// </summary>
public class LendModel
{
    /// <summary>
    /// IsLender tells which side the signed-in user takes. The other side's fields name the
    /// counterpart.
    /// </summary>
    public bool IsLender { get; set; }
    public string? LenderUserId { get; set; }
    public int? LenderUserContactId { get; set; }
    public string? BorrowerUserId { get; set; }
    public int? BorrowerUserContactId { get; set; }
    public UserContactAddModel? Contact { get; set; }
}

public class LendAddModel : LendModel
{
    [MaxLength(300)]
    public string? Description { get; set; }
    /// <summary>
    /// Unlike ExpenseAddModel.Amount, this has no [Required], so null passes validation.
    /// </summary>
    public decimal? Amount { get; set; }
    /// <summary>
    /// Omitted dates bind as DateTime.MinValue, since neither date is nullable.
    /// </summary>
    public DateTime LendDate { get; set; }
    public DateTime DueDate { get; set; }
    public int CurrencyId { get; set; }
}

public class LendEditModel : LendAddModel
{
    public int Id { get; set; }
}

/// <summary>Sorting (by a LendListItemDto property) and paging of the lend list.</summary>
public class LendFilterModel
{
    /// <summary>
    /// By default the list is sorted by LendDate, newest first, from page 1 with 10 rows.
    /// </summary>
    public string? SortMember { get; set; } = "LendDate";
    public string? SortOrder { get; set; } = "desc";
    public int Page { get; set; } = 1;
    public int NumberOfRows { get; set; } = 10;
}

public class LendSettlementAddModel
{
    public int LendId { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}

public class LendSettlementEditModel
{
    public int Id { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}
