/*
 * Request bodies for creating, editing and filtering user groups. The edit model inherits the add
 * fields and adds the group Id. Members are given as UserGroupMemberModel entries. MaxLength caps
 * the name at 100 characters and the description at 256 for model validation.
 */
using System.ComponentModel.DataAnnotations;
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Models;

public class UserGroupAddModel
{
    [MaxLength(100)]
    public string? Name { get; set; }
    [MaxLength(256)]
    public string? Description { get; set; }
    public List<UserGroupMemberModel>? Members { get; set; }
}

public class UserGroupEditModel : UserGroupAddModel
{
    public int Id { get; set; }
}

/// <summary>A group member: a registered user (UserId) or a contact (UserContactId).</summary>
public class UserGroupMemberModel
{
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
}

public class UserGroupFilterModel
{
    public RecordStatus? Status { get; set; }
    public string? Search { get; set; }
    public string? SortField { get; set; }
    public int? Skip { get; set; }
    public int? Take { get; set; }
}
