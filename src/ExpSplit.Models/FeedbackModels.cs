/*
 * Feedback request made of a numeric rate and a description of at most 100 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ExpSplit.Models;

public class FeedbackAddModel
{
    public decimal Rate { get; set; }
    [MaxLength(100)]
    public string? Description { get; set; }
}
