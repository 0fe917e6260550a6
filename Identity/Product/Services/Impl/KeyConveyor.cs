/*
 * Talks to the account server's keys endpoint: a GET lists the keys the signed-in user holds for
 * this product and version, and a POST uploads the profile's local key. Both requests go through
 * Send, which adds the profile's access token as a bearer header and throws on any non-success
 * status.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Identity.Product.Services.Interfaces;
using Identity.Product.Services.Model;
using Newtonsoft.Json;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// Fetches the software keys held in the user's account and stores the local key there.
    /// </summary>
    internal sealed class KeyConveyor : IKeyConveyor
    {
        /// <summary>
        /// This is the only way to build an instance, because the constructor is private.
        /// </summary>
        internal static class Factory
        {
            public static IKeyConveyor GetKeyConveyor(ProductData product, UserProfile profile, IHttpClientFactory httpClientFactory)
            {
                return new KeyConveyor(product, profile, httpClientFactory);
            }
        }

        private readonly ProductData _product;
        private readonly UserProfile _profile;
        private readonly IHttpClientFactory _httpClientFactory;

        private KeyConveyor(ProductData product, UserProfile profile, IHttpClientFactory httpClientFactory)
        {
            _product = product;
            _profile = profile;
            _httpClientFactory = httpClientFactory;
        }

        public async Task<List<License>> RetrieveKeysAsync()
        {
            // With Name "My App" and Version null, this gives keys?product=My%20App&version= , an
            // empty but present version.
            var uri = new Uri(KeysUri(), $"?product={Uri.EscapeDataString(_product.Name)}&version={Uri.EscapeDataString(_product.Version ?? string.Empty)}");
            // A JSON body of null becomes an empty list, so callers never get null.
            using (var response = await Send(new HttpRequestMessage(HttpMethod.Get, uri)))
                return JsonConvert.DeserializeObject<List<License>>(await response.Content.ReadAsStringAsync()) ?? new List<License>();
        }

        public async Task SendKeyAsync()
        {
            var body = JsonConvert.SerializeObject(new { product = _product.Name, key = _profile.License.Key, productVersion = _profile.License.ProductVersion });
            // The response is disposed at once; only the success check in Send matters.
            using (await Send(new HttpRequestMessage(HttpMethod.Post, KeysUri()) { Content = new StringContent(body, Encoding.UTF8, "application/json") }))
            {
            }
        }

        private async Task<HttpResponseMessage> Send(HttpRequestMessage request)
        {
            // The token is read at send time, so an in-place refresh of the profile's Token is
            // picked up.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _profile.Token.AccessToken);
            var response = await _httpClientFactory.GetHttpClient().SendAsync(request);
            response.EnsureSuccessStatusCode();
            return response;
        }

        private static Uri KeysUri()
        {
            // MyAccount's path is empty, so this resolves api/v1/keys directly against the
            // settings server address.
            return new Uri(ServerUri.MyAccount.Instance.GetServerUriFromSettings(), "api/v1/keys");
        }
    }
}
