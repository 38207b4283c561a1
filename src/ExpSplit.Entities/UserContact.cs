/*
 * Stored contact that belongs to one user (UserId). When the contact's phone number matches a
 * registered account, ContactUserId and ContactUser point to that account.
 */
using ExpSplit.DataLayer;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class UserContact
{
    public int Id { get; set; }
    public string UserId { get; set; } = null!;
    public User? User { get; set; }
    /// <summary>
    /// UserContactManager.AddRangeAsync checks ContactId to skip contacts that are already stored
    /// for the same user.
    /// </summary>
    public string? ContactId { get; set; }
    public string? ContactUserId { get; set; }
    public User? ContactUser { get; set; }
    public int? ContactTypeId { get; set; }
    public string? KnownAs { get; set; }
    public bool ContactUnregisteredUser { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? PhoneNumber { get; set; }
    public string? Image { get; set; }
    public RecordStatus Status { get; set; }
}
