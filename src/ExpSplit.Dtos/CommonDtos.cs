namespace ExpSplit.Dtos;

/// <summary>One page of a list, with the counts the client pages by.</summary>
public class TableDto<T>
{
    /// <summary>
    /// Items starts empty, so a page with no results still serializes as an empty array.
    /// </summary>
    public List<T> Items { get; set; } = new();
    /// <summary>
    /// UserGroupRepository sets this to the filtered total before paging, not to the page size.
    /// </summary>
    public int Count { get; set; }
    public int TotalCount { get; set; }
    public int FilteredRecords { get; set; }
}

public class AddResponseDto
{
    public int Id { get; set; }
}

public class EditResponseDto
{
    public int Id { get; set; }
}

public class SelectListItemDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
}

/// <summary>What the user will get and will pay, in the default currency (expenses or lends).</summary>
public class OverviewDto
{
    /// <summary>
    /// Both sides start as empty objects, so a user with no balances gets zero amounts rather than
    /// nulls.
    /// </summary>
    public LendOverviewDto WillGet { get; set; } = new();
    public LendOverviewDto WillPay { get; set; } = new();
}

public class LendOverviewDto
{
    public int CurrencyId { get; set; }
    public decimal Amount { get; set; }
    public string? CurrencySymbol { get; set; }
}
