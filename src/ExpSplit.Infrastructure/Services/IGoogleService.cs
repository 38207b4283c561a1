/*
 * Performs an external Google sign-in and returns a GoogleLoginResponse.
 */
using ExpSplit.Models.Auth;
using ExpSplit.Services.Google;

namespace ExpSplit.Infrastructure.Services;

public interface IGoogleService
{
    Task<GoogleLoginResponse> Login(ExternalSignInModel model);
}
