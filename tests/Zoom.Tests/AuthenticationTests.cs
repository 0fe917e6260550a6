/*
 * Tests the Zoom authentication manager and the user lookup against the local WebApi fixture. The
 * fixture counts browser sign-ins and can shorten token lifetimes. Sign-in goes through the
 * browser and a code exchange once, and later tokens are reused or refreshed without signing in
 * again.
 */
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PluginCommon.Utils;
using Xunit;
using Zoom.ZoomAPI;

namespace Zoom.Tests
{
    public class AuthenticationTests
    {
        [Fact]
        public async Task GetAccessToken_SignsInOnceThroughBrowserAndCodeExchange()
        {
            using var webApi = new WebApi();
            var manager = webApi.NewAuthenticationManager();

            string token = await manager.GetAccessTokenAsync();

            // A second request must return the same token without opening the browser again.
            Assert.False(string.IsNullOrEmpty(token));
            Assert.Equal(token, await manager.GetAccessTokenAsync());
            Assert.Equal(1, webApi.BrowserOpened);
        }

        [Fact]
        public async Task GetAccessToken_CodeIssuedForAnotherChallenge_IsRefused()
        {
            using var webApi = new WebApi();
            // The hook rewrites code_challenge in the sign-in URL, so the issued code belongs to a
            // different challenge and the token exchange must fail with HttpRequestException.
            var manager = webApi.NewAuthenticationManager(url => Regex.Replace(url, "code_challenge=[^&]+", "code_challenge=other"));

            await Assert.ThrowsAsync<HttpRequestException>(() => manager.GetAccessTokenAsync());
        }

        [Fact]
        public async Task GetAccessToken_Expired_RefreshesWithoutSigningInAgain()
        {
            // With a zero-second lifetime every stored token is already expired. Each call
            // therefore refreshes and returns a new token, while the browser still opens only
            // once.
            using var webApi = new WebApi(tokenLifetimeSeconds: 0);
            var manager = webApi.NewAuthenticationManager();

            string first = await manager.GetAccessTokenAsync();
            string second = await manager.GetAccessTokenAsync();
            string third = await manager.GetAccessTokenAsync();

            Assert.NotEqual(first, second);
            Assert.NotEqual(second, third);
            Assert.Equal(1, webApi.BrowserOpened);
        }

        [Fact]
        public async Task GetUserInformation_ReturnsSignedInUsersNameAndPicture()
        {
            using var webApi = new WebApi();
            var summaryAPI = new SummaryAPI(new RequestHelper(), webApi.NewAuthenticationManager());

            // The tuple holds the display name and picture URL the fixture serves for the
            // signed-in user.
            var (displayName, profilePicURL) = await summaryAPI.GetUserInformationAsync();

            Assert.Equal("Jill Chill", displayName);
            Assert.Equal("http://127.0.0.1/jill.png", profilePicURL);
        }
    }
}
