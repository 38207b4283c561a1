namespace ExpSplit.Dtos.ExpenseCategory;

public class EditExpenseCategoryDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
    /// <summary>
    /// Every text field is nullable, and nothing here requires a name or icon.
    /// </summary>
    public string? Icon { get; set; }
    public string? Description { get; set; }
}

public class ExpenseCategorySelectListItemDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Icon { get; set; }
    /// <summary>True for the user's own categories; the global ones cannot be deleted.</summary>
    public bool DeleteAllowed { get; set; }
}
