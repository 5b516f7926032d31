/*
 * Reads the value of the first claim whose Type matches claimType and converts it to T through
 * ConvertTo.
 */
using System.Linq;
using System.Security.Claims;

namespace ExtensionsLibrary
{
    public static class ApiExtensions
    {
        public static T GetClaimValue<T>(this IEnumerable<Claim> claims, string claimType)
        {
            var value = claims.First(m => m.Type == claimType).Value;
            return value.ConvertTo<T>();
        }
    }
}
