/*
 * Builds Zoom web and API addresses from two base URLs, which app settings can override, falling
 * back to the public Zoom hosts. It supplies the OAuth authorize URL for the PKCE flow, the token
 * endpoint, the paged user-recordings query and the current-user endpoint.
 */
using System.Configuration;
using System.Linq;

namespace Zoom.ZoomAPI
{
    public static class Endpoints
    {
        /// <summary>
        /// These settings are read once, when the class is first used; changes made later in the
        /// process are not picked up.
        /// </summary>
        private static readonly string ZoomURL = ConfigurationManager.AppSettings["ZoomURL"] ?? @"https://zoom.us";
        private static readonly string ZoomAPIURL = ConfigurationManager.AppSettings["ZoomAPIURL"] ?? @"https://api.zoom.us";
        
        private static readonly string AuthenticationEndpoint = ZoomURL + @"/oauth";
        private static readonly string AccessTokenEndpoint = ZoomURL + @"/oauth/token";
        private static readonly string UserRecordingsEndpoint = ZoomAPIURL + @"/v2/users/me/recordings";
        private static readonly string UserSummaryEndpoint = ZoomAPIURL + @"/v2/users/me";

        public static string LoginURL(string codeChallenge)
        {
            // Uses the S256 challenge method, so codeChallenge must be the SHA-256-based PKCE
            // challenge. Only the redirect URI is escaped here.
            return $"{ZoomURL}/oauth/authorize?response_type=code&client_id={Constants.ClientId}&code_challenge={codeChallenge}" +
                $"&code_challenge_method=S256&redirect_uri={System.Uri.EscapeDataString(Constants.RedirectUrl)}";
        }

        public static string TokenRequestURL()
        {
            return AccessTokenEndpoint;
        }

        public static string UserRecordingUrl(string from, string to, string nextPageToken)
        {
            string userRecordingUrl = UserRecordingsEndpoint + $"?from={from}&to={to}";

            // A null or empty token means the first page, so the parameter is left out.
            if (!string.IsNullOrEmpty(nextPageToken))
                userRecordingUrl += $"&next_page_token={nextPageToken}";

            return userRecordingUrl;
        }

        public static string UserSummaryUrl
        {
            get
            {
                return UserSummaryEndpoint;
            }
        }
    }
}
