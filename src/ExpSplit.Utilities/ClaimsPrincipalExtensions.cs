/*
 * Reads the signed-in user's id from the NameIdentifier claim, giving null when the principal has
 * no such claim.
 */
using System.Security.Claims;

namespace ExpSplit.Utilities
{
    public static class ClaimsPrincipalExtensions
    {
        public static string? GetUserId(this ClaimsPrincipal principal)
        {
            return principal.FindFirstValue(ClaimTypes.NameIdentifier);
        }
    }
}
