/*
 * Expense paid by UserId in one currency and category, optionally within a user group, with its
 * participants' owed amounts and shares. ExpenseFactory fills it from add and edit models.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class Expense
{
    public int Id { get; set; }
    public string UserId { get; set; } = null!;
    public int ExpenseCategoryId { get; set; }
    public ExpenseCategory? ExpenseCategory { get; set; }
    public int? UserGroupId { get; set; }
    public UserGroup? UserGroup { get; set; }
    public int CurrencyId { get; set; }
    public Currency? Currency { get; set; }
    public string? Description { get; set; }
    public decimal Amount { get; set; }
    public bool SplitEqually { get; set; }
    /// <summary>
    /// Set from the multiplier argument passed to ExpenseFactory, not from the model.
    /// </summary>
    public decimal? DefaultRateMultiplier { get; set; }
    public DateTime ExpenseDate { get; set; }
    public string? Image { get; set; }
    public DateTime CreatedOn { get; set; }
    public string? LastUpdatedBy { get; set; }
    public DateTime? LastUpdatedAt { get; set; }
    public RecordStatus Status { get; set; }
    /// <summary>
    /// Null when created from a model without participants; ExpenseFactory.Update merges edits into
    /// this list by participant Id.
    /// </summary>
    public List<ExpenseParticipant>? Participants { get; set; }
}
