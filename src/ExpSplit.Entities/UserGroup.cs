/*
 * Stored group created by one user (CreatedBy), with its members; UserGroupManager deletes a group
 * by setting Status to GroupStatus.Deleted rather than removing the row.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Entities;

public class UserGroup
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public RecordStatus Status { get; set; }
    public string CreatedBy { get; set; } = null!;
    public DateTime CreatedOn { get; set; }
    public string? UpdatedBy { get; set; }
    public DateTime? UpdatedOn { get; set; }
    public List<UserGroupMember>? Members { get; set; }
}
