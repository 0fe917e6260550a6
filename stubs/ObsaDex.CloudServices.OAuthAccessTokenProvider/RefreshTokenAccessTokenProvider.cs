// Stand-in for the maker's OAuth client library: hands out a token, refreshing it first when it has expired.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class RefreshTokenAccessTokenProvider : IAccessTokenProvider
    {
        private readonly ClientConfiguration _client;
        private readonly HttpClient _httpClient;
        private ObsaDexAccessToken _token;

        public RefreshTokenAccessTokenProvider(ObsaDexAccessToken token, ClientConfiguration client, HttpClient httpClient)
        {
            _token = token;
            _client = client;
            _httpClient = httpClient;
        }

        public async Task<AuthorizationHeaders> GetAuthorizationHeadersAsync()
        {
            if (_token.IsExpired())
            {
                var fresh = await TokenEndpointClient.PostAsync(_httpClient, _client, new Dictionary<string, string>
                {
                    ["grant_type"] = "refresh_token",
                    ["refresh_token"] = _token.RefreshToken
                }, TimeSpan.FromSeconds(100)).ConfigureAwait(false);
                fresh.RefreshToken = fresh.RefreshToken ?? _token.RefreshToken;
                _token = fresh;
            }
            return new AuthorizationHeaders { AccessToken = _token };
        }
    }
}
