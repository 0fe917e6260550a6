/*
 * Sends authenticated JSON requests to the profile service: it GETs a user profile as untyped
 * JSON, GETs a survey's answers and POSTs a trial survey answer. Every call asks the configured
 * access-token provider for authorization headers, so keeping the token fresh is left to that
 * provider. BaseUrl must hold an absolute URI before the first call.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Identity.Product.Services.Impl.ServerAccess.Profile
{
    /// <summary>
    /// REST client of the profile service: user profiles and surveys, sent with the configured access token.
    /// </summary>
    internal sealed class ProfileApi
    {
        private readonly ProfileApiConfiguration _configuration;
        private readonly HttpClient _httpClient;

        public ProfileApi(ProfileApiConfiguration configuration, HttpClient httpClient)
        {
            _configuration = configuration;
            _httpClient = httpClient;
        }

        public string BaseUrl { get; set; }

        public async Task<object> GetProfileAsync(string obsaDexId, string profileName)
        {
            // Returns whatever JSON.NET makes of the body, such as a JObject, or null for an empty
            // body.
            return JsonConvert.DeserializeObject(await SendAsync(HttpMethod.Get, $"api/v1/users/{Uri.EscapeDataString(obsaDexId)}/profiles/{Uri.EscapeDataString(profileName)}", null));
        }

        public async Task<SurveyControllerResponseModel> GetSurveyAsync(string surveyId, string obsaDexId, string product)
        {
            // Each value is escaped, so an id holding & or ? stays inside its own segment or
            // parameter.
            var path = $"api/v1/surveys/{Uri.EscapeDataString(surveyId)}?userId={Uri.EscapeDataString(obsaDexId)}&product={Uri.EscapeDataString(product)}";
            return JsonConvert.DeserializeObject<SurveyControllerResponseModel>(await SendAsync(HttpMethod.Get, path, null));
        }

        public async Task StoreSurveyAsync(TrialSurveyRequestModel body)
        {
            // The reply body is read and then discarded; a failure status still throws.
            await SendAsync(HttpMethod.Post, "api/v1/surveys/trial", JsonConvert.SerializeObject(body)).ConfigureAwait(false);
        }

        private async Task<string> SendAsync(HttpMethod method, string path, string body)
        {
            var headers = await _configuration.AccessTokenProvider.GetAuthorizationHeadersAsync().ConfigureAwait(false);
            using (var request = new HttpRequestMessage(method, new Uri(new Uri(BaseUrl), path)))
            {
                // The provider returns the header as text such as "Bearer abc", which is parsed
                // into its scheme and parameter.
                request.Headers.Authorization = AuthenticationHeaderValue.Parse(headers.Authorization);
                if (body != null)
                    request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
                {
                    var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // A non-success status becomes an HttpRequestException carrying the numeric
                    // code and the body, for example 404 followed by the server's text.
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException($"Profile service answered {(int)response.StatusCode}: {text}");
                    return text;
                }
            }
        }
    }
}
