/*
 * Holds the access-token provider that ProfileApi asks for authorization headers on each request;
 * it is set once at construction.
 */
using ObsaDex.CloudServices.OAuthAccessTokenProvider;

namespace Identity.Product.Services.Impl.ServerAccess.Profile
{
    internal sealed class ProfileApiConfiguration
    {
        public ProfileApiConfiguration(IAccessTokenProvider accessTokenProvider)
        {
            AccessTokenProvider = accessTokenProvider;
        }

        public IAccessTokenProvider AccessTokenProvider { get; }
    }
}
