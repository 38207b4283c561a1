/*
 * Shapes for editing and listing user groups. The edit shape carries its member list, and each
 * member holds a UserId and a UserContactId, either of which may be null.
 */
using static ExpSplit.Utilities.Constants;

namespace ExpSplit.Dtos;

public class UserGroupEditDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public List<UserGroupMemberDto> Members { get; set; } = new();
}

public class UserGroupMemberDto
{
    public int Id { get; set; }
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
}

public class UserGroupListItemDto
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public string? Description { get; set; }
    public RecordStatus Status { get; set; }
}

public class UserGroupMemberListItemDto
{
    public int Id { get; set; }
    public string? UserId { get; set; }
    public int? UserContactId { get; set; }
}
