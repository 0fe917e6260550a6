// Stand-in for the maker's OAuth client library: a client and the token endpoint it talks to.
using System;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public class ClientConfiguration
    {
        public string ClientId { get; set; }
        public Uri TokenEndpoint { get; set; }
    }
}
