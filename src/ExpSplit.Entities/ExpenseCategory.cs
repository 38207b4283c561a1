/*
 * Expense category with icon, name and description; UserId stays null when created through the
 * factory overload that takes no user.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class ExpenseCategory
{
    public int Id { get; set; }
    public string? UserId { get; set; }
    public string? Icon { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public RecordStatus Status { get; set; }
}
