/*
 * Sends a verification code by SMS to a phone number.
 */
namespace ExpSplit.Infrastructure.Services;

public interface ISmsService
{
    Task SendVerificationCode(string code, string phoneNumber);
}
