// Stand-in for the maker's OAuth client library: the product's client credentials.
using System.Collections.Generic;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class OAuth2Credentials
    {
        public string ClientIdentifier { get; set; }
        public List<string> Scopes { get; set; } = new List<string>();
    }
}
