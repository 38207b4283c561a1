/*
 * Rating and comment left by a user; FeedbackFactory sets both UserId and CreatedBy to the same
 * user.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class Feedback
{
    public int Id { get; set; }
    public string UserId { get; set; } = null!;
    public decimal Rate { get; set; }
    public string? Description { get; set; }
    public RecordStatus Status { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime CreatedOn { get; set; }
}
