// Stand-in for the maker's OAuth client library: posts a grant to the token endpoint.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    internal static class TokenEndpointClient
    {
        public static async Task<ObsaDexAccessToken> PostAsync(HttpClient httpClient, ClientConfiguration client, Dictionary<string, string> form, TimeSpan timeout)
        {
            form["client_id"] = client.ClientId;
            using (var cts = new CancellationTokenSource(timeout))
            using (var response = await httpClient.PostAsync(client.TokenEndpoint, new FormUrlEncodedContent(form), cts.Token).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"Token endpoint answered {(int)response.StatusCode}: {body}");
                return ObsaDexAccessTokenHelper.ConvertFromStsTokenResponseBody(JsonConvert.DeserializeObject<TokenResponse>(body));
            }
        }
    }
}
