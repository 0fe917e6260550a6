// Stand-in for the maker's OAuth client library: the token to send and its Authorization header value.
namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class AuthorizationHeaders
    {
        public ObsaDexAccessToken AccessToken { get; set; }
        public string Authorization => $"{AccessToken.TokenType} {AccessToken.AccessToken}";
    }
}
