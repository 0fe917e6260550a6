// Stand-in for the maker's OAuth client library: anything that yields authorization headers.
using System.Threading.Tasks;

namespace ObsaDex.CloudServices.OAuthAccessTokenProvider
{
    public interface IAccessTokenProvider
    {
        Task<AuthorizationHeaders> GetAuthorizationHeadersAsync();
    }
}
