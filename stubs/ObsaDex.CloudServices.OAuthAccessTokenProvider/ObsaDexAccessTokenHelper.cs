// Stand-in for the maker's OAuth client library: turns a token endpoint answer into an access token.
using System;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public static class ObsaDexAccessTokenHelper
    {
        public static ObsaDexAccessToken ConvertFromStsTokenResponseBody(TokenResponse response)
        {
            return new ObsaDexAccessToken
            {
                AccessToken = response.AccessToken,
                RefreshToken = response.RefreshToken,
                CreationTime = DateTime.UtcNow,
                ExpiresIn = response.ExpiresIn,
                Scope = response.Scope,
                TokenType = response.TokenType,
                ObsadexId = response.ObsadexId,
                IsActivated = response.IsActivated
            };
        }
    }
}
