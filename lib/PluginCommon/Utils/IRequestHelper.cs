/*
 * Wraps one HTTP client: it exposes the client, stores an access token for later requests, and
 * sends GET requests that return the response body.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace PluginCommon.Utils
{
    public interface IRequestHelper
    {
        HttpClient GetHttpClient();

        void AuthenticateRequests(string accessToken);

        Task<string> SendGetRequestAsync(string url);
    }
}
