// Stand-in for the maker's OAuth client library: exchanges an authorization code and PKCE verifier for a token.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class SimplePkceAccessTokenProvider : IAccessTokenProvider
    {
        private readonly string _code;
        private readonly ClientConfiguration _client;
        private readonly Uri _redirectUri;
        private readonly HttpClient _httpClient;
        private readonly string _codeVerifier;
        private ObsaDexAccessToken _token;

        public SimplePkceAccessTokenProvider(string code, ClientConfiguration client, Uri redirectUri, HttpClient httpClient, string codeVerifier)
        {
            _code = code;
            _client = client;
            _redirectUri = redirectUri;
            _httpClient = httpClient;
            _codeVerifier = codeVerifier;
        }

        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(100);

        public async Task<AuthorizationHeaders> GetAuthorizationHeadersAsync()
        {
            if (_token == null || _token.IsExpired())
            {
                _token = await TokenEndpointClient.PostAsync(_httpClient, _client, new Dictionary<string, string>
                {
                    ["grant_type"] = "authorization_code",
                    ["code"] = _code,
                    ["redirect_uri"] = _redirectUri.ToString(),
                    ["code_verifier"] = _codeVerifier
                }, Timeout).ConfigureAwait(false);
            }
            return new AuthorizationHeaders { AccessToken = _token };
        }
    }
}
