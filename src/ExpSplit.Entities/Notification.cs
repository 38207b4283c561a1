/*
 * Stored notification for one user. NotificationFactory fills Subject and Message with names such
 * as ExpenseAdded, puts JSON text in MessageParams and a redirect path in RedirectTo, and sets
 * Status to Active.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class Notification
{
    public int Id { get; set; }
    public NotificationType Type { get; set; }
    public string UserId { get; set; } = null!;
    public string? ImageSrc { get; set; }
    public string Subject { get; set; } = null!;
    public string? SubjectParams { get; set; }
    public string? Message { get; set; }
    public string? MessageParams { get; set; }
    public bool Seen { get; set; }
    public string RedirectTo { get; set; } = null!;
    public RecordStatus Status { get; set; }
    public DateTime? CreatedOn { get; set; }
}
