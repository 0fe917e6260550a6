/*
 * Looks up the signed-in user's display name and profile picture URL from the current-user
 * endpoint. The shared request helper handles transport.
 */
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PluginCommon.Utils;
using System.Net.Http;
using Zoom.Authentication;
using Zoom.DataTypes;
using System.Net.Http.Headers;

namespace Zoom.ZoomAPI
{
    public class SummaryAPI
    {
        private readonly IRequestHelper _requestHelper;
        private readonly IZoomAuthenticationManager _zoomAuthenticationManager;

        public SummaryAPI(IRequestHelper requestHelper, IZoomAuthenticationManager zoomAuthenticationManager)
        {
            _requestHelper = requestHelper ?? throw new ArgumentNullException(nameof(requestHelper));
            _zoomAuthenticationManager = zoomAuthenticationManager ?? throw new ArgumentNullException(nameof(zoomAuthenticationManager));
        }

        public async Task<(string displayName, string profilePicURL)> GetUserInformationAsync()
        {
            string accessToken = await _zoomAuthenticationManager.GetAccessTokenAsync();
            // Must run before the GET so the helper sends this fresh token with the request.
            _requestHelper.AuthenticateRequests(accessToken);

            string rawResponse = await _requestHelper.SendGetRequestAsync(Endpoints.UserSummaryUrl);
            SummaryResponse response = JsonConvert.DeserializeObject<SummaryResponse>(rawResponse);

            // Both values are taken directly from the deserialized response and returned as a
            // tuple.
            return (response.DisplayName, response.ProfilePicURL);
        }
    }
}
