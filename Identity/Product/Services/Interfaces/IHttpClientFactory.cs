/*
 * Supplies the HttpClient that KeyConveyor sends its requests through.
 */
using System.Net.Http;

namespace Identity.Product.Services.Interfaces
{
    public interface IHttpClientFactory
    {
        HttpClient GetHttpClient();
    }
}
