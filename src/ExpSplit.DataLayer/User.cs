/*
 * Identity user extended with name, image, phone verification code, timestamps and a record
 * status, which the Identity stores in DataContext keep as extra columns of the user table.
 */
using Microsoft.AspNetCore.Identity;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.DataLayer;

public class User : IdentityUser
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? ImgSrc { get; set; }
    public string? PhoneVerificationCode { get; set; }
    public DateTime CreatedOn { get; set; }
    public DateTime? LastContactSync { get; set; }
    public DateTime? LastLogOn { get; set; }
    public RecordStatus Status { get; set; }
}
