/*
 * Stored membership of a user or a contact in one group, recording who added the member and when.
 */
namespace ExpSplit.Entities;

public class UserGroupMember
{
    public int Id { get; set; }
    public int UserGroupId { get; set; }
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
    public string JoinedBy { get; set; } = null!;
    public DateTime JoinedOn { get; set; }
    public string? RemovedBy { get; set; }
    public DateTime? RemovedOn { get; set; }
}
