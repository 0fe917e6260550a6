// Stand-in for the maker's OAuth client library: an access token with its refresh token and lifetime.
using System;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class ObsaDexAccessToken
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime CreationTime { get; set; }
        public int ExpiresIn { get; set; }
        public string Scope { get; set; }
        public string TokenType { get; set; }
        public string ObsadexId { get; set; }
        public string IsActivated { get; set; }

        public bool IsExpired()
        {
            return DateTime.UtcNow >= CreationTime.ToUniversalTime().AddSeconds(ExpiresIn);
        }
    }
}
