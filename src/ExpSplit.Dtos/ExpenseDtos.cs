/*
 * Transfer shapes for expenses, how they are split, reports and settlements. An expense carries
 * its category as a nested ExpenseCategoryTab and its split as ExpenseDebtSettingOptionDto. That
 * split holds the divide type, the user's own share and one item per other participant with that
 * participant's owed amount. The list item adds the payer and the owed figures, and the report
 * items group totals by category or by month.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Dtos;

public class ExpenseEditDto
{
    public int Id { get; set; }
    public decimal Amount { get; set; }
    public int CurrencyId { get; set; }
    public DateTime Date { get; set; }
    public string? Description { get; set; }
    public int ExpenseCategoryId { get; set; }
    public ExpenseCategoryTab? ExpenseCategory { get; set; }
    /// <summary>
    /// Initialized so that an edit payload without a split binds to an empty split rather than
    /// null.
    /// </summary>
    public ExpenseDebtSettingOptionDto DebtSettings { get; set; } = new();
}

public class ExpenseDetailDto
{
    public int Id { get; set; }
    public decimal Amount { get; set; }
    public int CurrencyId { get; set; }
    public string? CurrencyCode { get; set; }
    public string? CurrencySymbol { get; set; }
    public DateTime Date { get; set; }
    public string? Description { get; set; }
    public ExpenseCategoryTab? ExpenseCategory { get; set; }
    /// <summary>
    /// Initialized for the same reason, so the detail always serializes a split object.
    /// </summary>
    public ExpenseDebtSettingOptionDto DebtSettings { get; set; } = new();
    public string? CreatedBy { get; set; }
    public DateTime CreatedAt { get; set; }
    public string? LastUpdatedBy { get; set; }
    public DateTime? LastUpdatedAt { get; set; }
}

/// <summary>The category shown on an expense.</summary>
public class ExpenseCategoryTab
{
    public int Id { get; set; }
    public string? Icon { get; set; }
    public string? Name { get; set; }
}

/// <summary>How an expense is divided: the user's own share and the other participants'.</summary>
public class ExpenseDebtSettingOptionDto
{
    public DividedExpenseType DividedExpenseType { get; set; }
    public decimal MyOwned { get; set; }
    /// <summary>
    /// Defaults to an empty list, so a split with no other participants serializes as [] rather
    /// than null.
    /// </summary>
    public IEnumerable<ExpenseDebtSettingItemDto> SelectedItems { get; set; } = new List<ExpenseDebtSettingItemDto>();
}

public class ExpenseDebtSettingItemDto
{
    public UserContactItemDto? Contact { get; set; }
    public decimal Owed { get; set; }
}

public class ExpenseListItemDto
{
    public int Id { get; set; }
    public decimal Amount { get; set; }
    public int CurrencyId { get; set; }
    public DateTime Date { get; set; }
    public string? Description { get; set; }
    public string? Icon { get; set; }
    public string? CategoryName { get; set; }
    public bool MyExpense { get; set; }
    public UserContactItemDto? Payer { get; set; }
    public DateTime CreatedAt { get; set; }
    public ExpensePayInfoDto? PayInfo { get; set; }
    public decimal OwedAmount { get; set; }
    public decimal OwedToMe { get; set; }
    public decimal Multiplier { get; set; }
}

public class ExpensePayInfoDto
{
    public decimal OwedAmount { get; set; }
    public decimal SettlementedAmount { get; set; }
}

public class ExpenseCategoryWiseItemDto
{
    public int CategoryId { get; set; }
    public string? CategoryIcon { get; set; }
    public string? CategoryName { get; set; }
    public decimal TotalExpense { get; set; }
    public int CurrencyId { get; set; }
    public string? CurrencySymbol { get; set; }
}

public class ExpenseMonthlyWiseItemDto
{
    /// <summary>
    /// Month and Year are kept apart, so a report spanning a year boundary keeps December of one
    /// year separate from December of the next.
    /// </summary>
    public int Month { get; set; }
    public int Year { get; set; }
    public decimal TotalExpense { get; set; }
}

public class ExpenseSettlementEditDto
{
    public int Id { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}

public class ExpenseSettlementListItemDto
{
    public int Id { get; set; }
    public decimal SettlementAmount { get; set; }
    public DateTime SettlementDate { get; set; }
    public string? Description { get; set; }
}
