/*
 * Request bodies for sign-in, sign-up, phone confirmation, verification codes, password reset,
 * profile update and external sign-in; [Required] marks the fields that model validation demands.
 */
using System.ComponentModel.DataAnnotations;

namespace ExpSplit.Models.Auth;

public class SignInModel
{
    [Required]
    public string UserName { get; set; } = string.Empty;
    [Required]
    public string Password { get; set; } = string.Empty;
}

public class SignUpModel
{
    [Required]
    public string PhoneNumber { get; set; } = string.Empty;
    [Required]
    public string FirstName { get; set; } = string.Empty;
    [Required]
    public string LastName { get; set; } = string.Empty;
    /// <summary>
    /// Email is the only optional field on sign-up.
    /// </summary>
    public string? Email { get; set; }
    [Required]
    public string Password { get; set; } = string.Empty;
}

/// <summary>A phone number to send a code to (ResendCode, ForgotPassword, ResendVerificationCode).</summary>
public class ForgotPasswordModel
{
    [Required]
    public string PhoneNumber { get; set; } = string.Empty;
}

public class ConfirmPhoneNumberModel
{
    [Required]
    public string UserId { get; set; } = string.Empty;
    [Required]
    public string Code { get; set; } = string.Empty;
}

public class VerificationCodeModel
{
    [Required]
    public string PhoneNumber { get; set; } = string.Empty;
    [Required]
    public string Code { get; set; } = string.Empty;
}

/// <summary>
/// A reset carries the phone number, the code and a token together with the new password.
/// </summary>
public class ResetPasswordModel
{
    [Required]
    public string PhoneNumber { get; set; } = string.Empty;
    [Required]
    public string Code { get; set; } = string.Empty;
    [Required]
    public string Token { get; set; } = string.Empty;
    [Required]
    public string Password { get; set; } = string.Empty;
}

/// <summary>
/// None of the fields here are marked required, unlike the other models.
/// </summary>
public class UserUpdateModel
{
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Email { get; set; }
}

/// <summary>
/// An external sign-in names the provider, the user's key at that provider, and a token.
/// </summary>
public class ExternalSignInModel
{
    [Required]
    public string Provider { get; set; } = string.Empty;
    [Required]
    public string ProviderKey { get; set; } = string.Empty;
    [Required]
    public string AuthToken { get; set; } = string.Empty;
}
