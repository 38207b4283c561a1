/*
 * Add and edit forms for an expense category: Name is required, Name and Icon are limited to 50
 * characters, and Description to 150.
 */
using System.ComponentModel.DataAnnotations;

namespace ExpSplit.Models.ExpenseCategory;

public class AddExpenseCategoryModel
{
    [MaxLength(50)]
    public string? Icon { get; set; }
    [Required]
    [MaxLength(50)]
    public string? Name { get; set; }
    [MaxLength(150)]
    public string? Description { get; set; }
}

public class EditExpenseCategoryModel
{
    public int Id { get; set; }
    [MaxLength(50)]
    public string? Icon { get; set; }
    [Required]
    [MaxLength(50)]
    public string? Name { get; set; }
    [MaxLength(150)]
    public string? Description { get; set; }
}
