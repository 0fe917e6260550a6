using System.IdentityModel.Tokens.Jwt;
using Identity.Product.Services.Impl.ServerAccess;
using Identity.Product.Services.Interfaces;
using Identity.Product.Services.Model;
using ObsaDex.CloudServices.OAuthAccessTokenProvider;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// Builds the model token from a fresh access token; the user's id is read from the JWT's subject.
    /// </summary>
    internal sealed class JwtToModelTokenConverter : IJwtToModelTokenConverter
    {
        private readonly JwtSecurityTokenWrapper _jwt;

        public JwtToModelTokenConverter(JwtSecurityTokenWrapper jwt)
        {
            _jwt = jwt;
        }

        public Token Convert(ObsaDexAccessToken token)
        {
            var model = ObsaDexServer.Convert(token);
            model.ObsaDexId = _jwt.Claim(token.AccessToken, JwtRegisteredClaimNames.Sub);
            return model;
        }
    }
}
