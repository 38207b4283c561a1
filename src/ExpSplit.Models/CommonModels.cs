namespace ExpSplit.Models;

/// <summary>Paging, sorting and a free-text filter for a list (bound from the query string).</summary>
public class FilterModel
{
    public string? FilterKey { get; set; }
    public int Page { get; set; } = 1;
    public int PageSize { get; set; } = 10;
    public string? SortField { get; set; }
    public string? SortOrder { get; set; }

    /// <summary>The ordering text for System.Linq.Dynamic.Core <c>OrderBy</c>, e.g. "Id asc".</summary>
    public string SortExpression()
    {
        // Sorts by Id when no field is given. The field text goes to OrderBy as is, so a name that
        // is not a property of the element type fails when OrderBy parses it.
        var field = string.IsNullOrWhiteSpace(SortField) ? "Id" : SortField.Trim();
        // Anything other than "desc" or "descending", including null, gives ascending order. For
        // example, " DESC " gives "desc".
        var order = SortOrder?.Trim().ToLowerInvariant() is "desc" or "descending" ? "desc" : "asc";
        return $"{field} {order}";
    }

    /// <summary>How many records come before the requested page (never negative).</summary>
    public int RecordsToSkip()
    {
        // Page 3 with PageSize 10 skips 20 records. Page 0 or below skips 0.
        return Math.Max(0, (Page - 1) * PageSize);
    }
}

public class DateRangeModel
{
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
}
