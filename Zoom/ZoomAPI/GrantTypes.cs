/*
 * OAuth grant_type values for exchanging an authorization code or refreshing a token.
 */
namespace Zoom.ZoomAPI
{
    public static class GrantTypes
    {
        public static string AuthorizationCode = "authorization_code";
        public static string RefreshToken = "refresh_token";
    }    
}
