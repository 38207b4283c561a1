/*
 * Carry notifications to the client. GetNotificationDto splits them into a this-month list and an
 * earlier list and adds an unseen count, and NotificationDto repeats the fields of the
 * Notification entity.
 */
namespace ExpSplit.Dtos;

public class GetNotificationDto
{
    public int UnseenCount { get; set; }
    public List<NotificationDto> ThisMonth { get; set; } = new();
    public List<NotificationDto> Earlier { get; set; } = new();
}

public class NotificationDto
{
    public int Id { get; set; }
    /// <summary>The <c>Constants.NotificationType</c> value as a number.</summary>
    public int Type { get; set; }
    public string UserId { get; set; } = string.Empty;
    public string? ImageSrc { get; set; }
    public string? Subject { get; set; }
    /// <summary>
    /// NotificationFactory fills the entity's Subject and Message with names such as ExpenseAdded,
    /// and fills MessageParams with JSON text.
    /// </summary>
    public string? SubjectParams { get; set; }
    public string? Message { get; set; }
    public string? MessageParams { get; set; }
    public bool Seen { get; set; }
    public string? RedirectTo { get; set; }
    public DateTime? CreatedOn { get; set; }
}
