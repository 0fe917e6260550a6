/*
 * Field names for OAuth token request bodies, covering both the authorization-code exchange with
 * its PKCE verifier and token refresh.
 */
namespace Zoom.ZoomAPI
{
    public static class TokenRequestContentParameters
    {
        public static string GrantType => "grant_type";
        public static string Code => "code";
        public static string RedirectUri => "redirect_uri";
        public static string CodeVerifier => "code_verifier";
        public static string RefreshToken => "refresh_token";
    }
}
