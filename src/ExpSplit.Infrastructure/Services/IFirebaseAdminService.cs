/*
 * Creates a Firebase user from a SignUpModel, keyed by phone number.
 */
using ExpSplit.Models.Auth;

namespace ExpSplit.Infrastructure.Services;

public interface IFirebaseAdminService
{
    Task CreateUserByPhoneNumberAsync(SignUpModel user);
}
