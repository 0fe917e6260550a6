/*
 * Keeps one HttpClient for the lifetime of the instance. The Authorization header that
 * AuthenticateRequests sets is a default header, so it applies to every later request, including
 * those sent directly through GetHttpClient.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace PluginCommon.Utils
{
    public class RequestHelper : IRequestHelper
    {
        private readonly HttpClient _httpClient = new HttpClient();

        public HttpClient GetHttpClient() => _httpClient;

        public void AuthenticateRequests(string accessToken)
        {
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
        }

        public async Task<string> SendGetRequestAsync(string url)
        {
            using HttpResponseMessage response = await _httpClient.GetAsync(url);
            // Throws HttpRequestException on a non-success status, so an error body is never
            // returned as the result.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadAsStringAsync();
        }
    }
}
