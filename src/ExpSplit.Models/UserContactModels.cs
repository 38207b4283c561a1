namespace ExpSplit.Models;

/// <summary>A contact from the phone's address book.</summary>
public class UserContactAddModel
{
    /// <summary>
    /// ContactId is the phone's string key, separate from the int UserContactId used elsewhere.
    /// </summary>
    public string? ContactId { get; set; }
    public string? PhoneNumber { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
    public string? Image { get; set; }
}
