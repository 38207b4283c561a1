/*
 * Response shapes for the auth endpoints; the token and id strings start empty, so they serialize
 * as "" rather than null.
 */
namespace ExpSplit.Dtos.Auth;

public class TokenDto
{
    public string Token { get; set; } = string.Empty;
}

public class ResetPasswordTokenDto
{
    public string Token { get; set; } = string.Empty;
}

public class SignupDto
{
    public string Id { get; set; } = string.Empty;
}

public class UserProfileDto
{
    public string Id { get; set; } = string.Empty;
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? ImgSrc { get; set; }
    public string? Email { get; set; }
    public string? PhoneNumber { get; set; }
}
