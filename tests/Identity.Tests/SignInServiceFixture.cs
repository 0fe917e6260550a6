/*
 * Gives the sign-in tests one shared server. The fixture picks a free loopback port, starts a
 * SignInServer there for the "editor" client and writes its base address to the environment
 * variable that Settings.ServerAddressVariable names. FollowSignIn does the browser's part of the
 * flow, and Pkce supplies the verifier and challenge pair. Test classes in the "SignInService"
 * collection share a single fixture, which stops the server when it is disposed.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Identity.Product.Services.Impl;
using Identity.Product.Services.Interfaces;
using IdentityServer;
using Xunit;

namespace Identity.Tests
{
    /// <summary>
    /// Runs the sign-in service stand-in on a free loopback port and points the identity settings at it.
    /// </summary>
    public sealed class SignInServiceFixture : IDisposable
    {
        public const string ClientId = "editor";

        private readonly SignInServer _server;

        public SignInServiceFixture()
        {
            // Binding to port 0 lets the OS assign a free port. The listener is stopped at once so
            // the server can bind the same number.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _server = new SignInServer(ClientId, "user-1", "Test User", "test@vendor.example");
            _server.Start(port);
            Environment.SetEnvironmentVariable(Settings.ServerAddressVariable, _server.BaseAddress.ToString());
        }

        /// <summary>
        /// Plays the user in the browser: opens the sign-in address and returns the code from the redirect.
        /// </summary>
        public static string FollowSignIn(Uri signInAddress)
        {
            // Redirects are turned off so the redirect response itself comes back. Its Location
            // query carries the code. .Result blocks because the method is synchronous.
            using (var http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }))
            using (var response = http.GetAsync(signInAddress).Result)
                return HttpUtility.ParseQueryString(response.Headers.Location.Query)["code"];
        }

        public void Dispose()
        {
            _server.Dispose();
        }
    }

    public sealed class Pkce : IPkceGenerator
    {
        public string CurrentCodeVerifier { get; private set; }

        public string GetCodeVerifier()
        {
            // Two GUIDs in "N" format give 32 hex characters each, so the verifier is 64
            // characters long. It is also kept in CurrentCodeVerifier so tests can read it later.
            return CurrentCodeVerifier = Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N");
        }

        public string GetCodeChallenge(string codeVerifier)
        {
            // Base64url without padding over the SHA-256 of the verifier. The 32-byte hash gives
            // 44 Base64 characters ending in one '=', which leaves 43 after the trim.
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.ASCII.GetBytes(codeVerifier))).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }

    [CollectionDefinition("SignInService")]
    public class SignInServiceCollection : ICollectionFixture<SignInServiceFixture>
    {
    }
}
