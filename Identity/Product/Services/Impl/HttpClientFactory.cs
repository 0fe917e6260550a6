/*
 * Hands every caller the same static HttpClient, so connections are reused instead of a client
 * being built per request.
 */
using System.Net.Http;
using Identity.Product.Services.Interfaces;

namespace Identity.Product.Services.Impl
{
    internal sealed class HttpClientFactory : IHttpClientFactory
    {
        private static readonly HttpClient Client = new HttpClient();

        public HttpClient GetHttpClient()
        {
            return Client;
        }
    }
}
