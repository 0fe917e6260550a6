// Stand-in for the maker's OAuth client library: the token endpoint's JSON answer.
using Newtonsoft.Json;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class TokenResponse
    {
        [JsonProperty("access_token")] public string AccessToken { get; set; }
        [JsonProperty("refresh_token")] public string RefreshToken { get; set; }
        [JsonProperty("token_type")] public string TokenType { get; set; }
        [JsonProperty("expires_in")] public int ExpiresIn { get; set; }
        [JsonProperty("scope")] public string Scope { get; set; }
        [JsonProperty("obsadex_id")] public string ObsadexId { get; set; }
        [JsonProperty("is_activated")] public string IsActivated { get; set; }
    }
}
