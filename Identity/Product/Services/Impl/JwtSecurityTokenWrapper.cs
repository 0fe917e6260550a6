/*
 * Parses a JWT without validating it and returns the value of the first claim of the given type,
 * or null when none matches.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Linq;

namespace Identity.Product.Services.Impl
{
    internal sealed class JwtSecurityTokenWrapper
    {
        public string Claim(string jwt, string claimType)
        {
            return new JwtSecurityTokenHandler().ReadJwtToken(jwt).Claims.FirstOrDefault(c => c.Type == claimType)?.Value;
        }
    }
}
