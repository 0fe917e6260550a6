/*
 * Fetches the recordings of one meeting by numeric ID. It obtains an access token and sends it as
 * a Bearer header in a GET to that meeting's recordings endpoint. The raw response body is
 * returned as a string for the caller to parse.
 */
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Zoom.Authentication;
using Zoom.DataTypes;

namespace Zoom.ZoomAPI
{
    public class MeetingsAPI
    {
        private IZoomAuthenticationManager _zoomAuthenticationManager;

        public MeetingsAPI(IZoomAuthenticationManager zoomAuthenticationManager)
        {
            _zoomAuthenticationManager = zoomAuthenticationManager ?? throw new ArgumentNullException(nameof(zoomAuthenticationManager));
        }

        public async Task<string> GetRecordingsAsync(long meetingID)
        {
            string accessToken = await _zoomAuthenticationManager.GetAccessTokenAsync();

            // The base address comes from the ZoomAPIURL setting or the public API host, the same
            // fallback Endpoints uses, but it is built inline here.
            string meetingRecordingsUrl = $"{ConfigurationManager.AppSettings["ZoomAPIURL"] ?? "https://api.zoom.us"}/v2/meetings/{meetingID}/recordings";
            var request = new HttpRequestMessage(HttpMethod.Get, meetingRecordingsUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            using HttpClient httpClient = new HttpClient();
            HttpResponseMessage httpResponse = await httpClient.SendAsync(request);
            return await httpResponse.Content.ReadAsStringAsync();
        }
    }
}
