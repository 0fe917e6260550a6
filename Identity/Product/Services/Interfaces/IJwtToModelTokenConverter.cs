/*
 * Turns the OAuth library's access token into the model Token.
 */
using Identity.Product.Services.Model;
using ObsaDex.CloudServices.OAuthAccessTokenProvider;

namespace Identity.Product.Services.Interfaces
{
    public interface IJwtToModelTokenConverter
    {
        Token Convert(ObsaDexAccessToken token);
    }
}
