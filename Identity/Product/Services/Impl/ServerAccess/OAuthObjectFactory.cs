/*
 * Translates the model token into the OAuth library's token type and builds a refresh-token access
 * provider. Its token endpoint is oauth/token under the settings server address, which is read
 * again on each call.
 */
using System;
using System.Net.Http;
using Identity.Product.Services.Model;
using ObsaDex.CloudServices.OAuthAccessTokenProvider;

namespace Identity.Product.Services.Impl.ServerAccess
{
    internal static class OAuthObjectFactory
    {
        public static ClientConfiguration OAuthClientConfig(OAuth2Credentials credentials)
        {
            return new ClientConfiguration
            {
                ClientId = credentials.ClientIdentifier,
                TokenEndpoint = new Uri(Settings.ServerAddress, "oauth/token")
            };
        }

        /// <summary>
        /// IsActivated is carried as its bool text, "True" or "False".
        /// </summary>
        public static ObsaDexAccessToken ObsaDexAccessToken(UserProfile profile)
        {
            var token = profile.Token;
            return new ObsaDexAccessToken
            {
                AccessToken = token.AccessToken,
                RefreshToken = token.RefreshToken,
                CreationTime = token.CreationTime,
                ExpiresIn = token.ExpiresIn,
                Scope = token.Scope,
                TokenType = token.TokenType,
                ObsadexId = token.ObsaDexId,
                IsActivated = token.IsActivated.ToString()
            };
        }

        /// <summary>
        /// The provider starts from the given token and uses the credentials' client id against the
        /// same token endpoint.
        /// </summary>
        public static IAccessTokenProvider AccessTokenProvider(ObsaDexAccessToken token, OAuth2Credentials credentials, HttpClient httpClient)
        {
            return new RefreshTokenAccessTokenProvider(token, OAuthClientConfig(credentials), httpClient);
        }
    }
}
