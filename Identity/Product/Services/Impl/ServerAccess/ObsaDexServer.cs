/*
 * Gets OAuth tokens, user profiles and surveys from a remote account service and maps the
 * responses into the app's Token, User and Survey models. Every server call that needs
 * authorisation first passes the stored profile through RefreshAccessTokenAsync, which renews an
 * expired token and writes the renewed values back into profile.Token. Only after that does it
 * build a ProfileApi against the configured account server URI. The injected credentials, JWT
 * converter and HTTP client factory are shared by all calls, and a new HTTP client is requested
 * per operation.
 */
namespace Identity.Product.Services.Impl.ServerAccess
{
    using Interfaces;
    using Model;
    using Newtonsoft.Json;
    using Services.Impl.ServerAccess.Profile;
    using Services.Interfaces;
    using System;
    using System.Globalization;
    using System.Net.Http;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using System.Threading.Tasks;
    using ObsaDex.CloudServices.OAuthAccessTokenProvider;
    using ObsaDex.Logging;
    using UI.Interfaces;
    using UI.Utils;
    using static NeverTranslateNS.NeverTranslateClass;

    /// <summary>
    /// This class will populate the model from the client ID and secret, and the
    /// data that was stored in the credential manager.
    /// </summary>
    internal sealed class ObsaDexServer : IServerAccess, IConnection
    {
        /// <summary>
        /// Its only member, Windows, is sent by name as the Platform field of the trial survey
        /// request.
        /// </summary>
        private enum Platform
        {
            Windows
        }

        private readonly OAuth2Credentials _oauthCredentials;
        private readonly IJwtToModelTokenConverter _jwtConverter;
        private readonly IHttpClientFactory _httpClientFactory;

        public ObsaDexServer(OAuth2Credentials credentials, IJwtToModelTokenConverter jwtConverter, IHttpClientFactory httpClientFactory)
        {
            _oauthCredentials = credentials;
            _jwtConverter = jwtConverter;
            _httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// Delegates entirely to Connection.Available(), so no instance state is consulted.
        /// </summary>
        public bool Available()
        {
            return Connection.Available();
        }

        public async Task<Token> GetTokenAsync(string authcode, Uri redirectUri, string codeVerifier)
        {
            return await GetAuth0TokenAsync(authcode, redirectUri, codeVerifier);
        }

        /// <summary>
        /// Reads a JSON token response from a user-scope environment variable, then converts it
        /// first into an access token and then into a Token through the JWT converter.
        /// </summary>
        public Token GetDebugEnvironmentToken(string envVariable)
        {
            var tokenResponse = JsonConvert.DeserializeObject<TokenResponse>(Environment.GetEnvironmentVariable(envVariable, EnvironmentVariableTarget.User));
            var obsaDexAccessToken = ObsaDexAccessTokenHelper.ConvertFromStsTokenResponseBody(tokenResponse);
            return _jwtConverter.Convert(obsaDexAccessToken);
        }
            
        /// <summary>
        /// Exchanges the authorisation code together with its PKCE code verifier for an access
        /// token, then turns the access token into a Token with the JWT converter.
        /// </summary>
        private async Task<Token> GetAuth0TokenAsync(string authcode, Uri redirectUri, string codeVerifier)
        {
            var clientConfiguration = OAuthObjectFactory.OAuthClientConfig(_oauthCredentials);
            var httpClient = _httpClientFactory.GetHttpClient();
            var tokenProvider = new SimplePkceAccessTokenProvider(authcode, clientConfiguration, redirectUri, httpClient, codeVerifier);
            // The provider waits up to 100 seconds for the token exchange.
            tokenProvider.Timeout = TimeSpan.FromSeconds(100);
            return _jwtConverter.Convert((await tokenProvider.GetAuthorizationHeadersAsync()).AccessToken);
        }

        /// <summary>
        /// Refreshes the token if it has expired, then converts whichever token results.
        /// </summary>
        public async Task<Token> GetTokenAsync(UserProfile profile)
        {
            return await ConvertAsync(await RefreshAccessTokenAsync(profile));
        }

        public async Task<User> GetUserAsync(UserProfile profile)
        {
            var accessToken = await RefreshAccessTokenAsync(profile);
            var httpClient = _httpClientFactory.GetHttpClient();
            var profileApiConfiguration = new ProfileApiConfiguration(
                OAuthObjectFactory.AccessTokenProvider(accessToken, _oauthCredentials, httpClient));
            var api = new ProfileApi(profileApiConfiguration, httpClient)
            {
                BaseUrl = ServerUri.MyAccount.Instance.GetServerUriFromSettings().AbsoluteUri
            };
            // When the user has no profile name, the profile's default name is used instead, and
            // the same name is stamped onto the returned User.
            var profileName = string.IsNullOrEmpty(profile.User.ProfileName) ? profile.DefaultProfileName.NeverTranslate() : profile.User.ProfileName;
            // profile.Token is read only after the refresh above, which may have replaced its
            // contents.
            var result = await api.GetProfileAsync(profile.Token.ObsaDexId, profileName);

            return ConvertObjectToUser(result, profileName);
        }

        /// <summary>
        /// Returns the profile's current token when it is still valid. Otherwise it asks the
        /// provider for new authorisation headers and copies the converted fresh token into
        /// profile.Token before returning it, so later reads of profile.Token see the renewed
        /// values.
        /// </summary>
        private async Task<ObsaDexAccessToken> RefreshAccessTokenAsync(UserProfile profile)
        {
            var obsaDexToken = OAuthObjectFactory.ObsaDexAccessToken(profile);
            if (obsaDexToken.IsExpired())
            {
                var httpClient = _httpClientFactory.GetHttpClient();
                var tokenProvider = OAuthObjectFactory.AccessTokenProvider(obsaDexToken, _oauthCredentials, httpClient);

                var headers = await tokenProvider.GetAuthorizationHeadersAsync();
                var freshAccessToken = headers.AccessToken;
                profile.Token.Copy(await ConvertAsync(freshAccessToken));
                return freshAccessToken;
            }
            return obsaDexToken;
        }

		public async Task<Survey> GetSurveyAsync (ProductData product, UserProfile profile)
		{
			// A null or empty list, or a list whose only entry is blank, returns an empty Survey
			// without contacting the server.
			if (product.SurveysWanted == null ||
                product.SurveysWanted.Count == 0 || 
                (product.SurveysWanted.Count == 1 &&
                 string.IsNullOrWhiteSpace(product.SurveysWanted[0]))) {
                return new Survey();
            }
            
            var accessToken = await RefreshAccessTokenAsync(profile);
            var httpClient = _httpClientFactory.GetHttpClient();
            var profileApiConfiguration = new ProfileApiConfiguration(
                OAuthObjectFactory.AccessTokenProvider(accessToken, _oauthCredentials, httpClient));
            var api = new ProfileApi(profileApiConfiguration, httpClient)
            {
                BaseUrl = ServerUri.MyAccount.Instance.GetServerUriFromSettings().AbsoluteUri
            };

            // Only the first wanted survey is requested, even when the list holds several entries.
            return Convert(await api.GetSurveyAsync(product.SurveysWanted[0], profile.Token.ObsaDexId, product.Name));
		}

		/// <summary>
		/// Returns true only after the store call completes. It returns false when the profile, its
		/// survey or the responses are null or empty, or when the survey name does not match.
		/// </summary>
		public async Task<bool> SendSurveyAsync (ProductData product, UserProfile profile, bool optUserIntoEmailMarketing)
		{
			// Don't return unless we should
            if (profile?.Survey?.SurveyResponses == null || profile.Survey?.SurveyResponses?.Count == 0) return false;
            // The name is compared with "trial" after NeverTranslate is applied, using ordinal
            // string equality.
            if (profile.Survey.Name != "trial".NeverTranslate()) return false;
            
            var accessToken = await RefreshAccessTokenAsync(profile);
			var httpClient = _httpClientFactory.GetHttpClient();
            var profileApiConfiguration = new ProfileApiConfiguration(
                OAuthObjectFactory.AccessTokenProvider(accessToken, _oauthCredentials, httpClient));
            var api = new ProfileApi(profileApiConfiguration, httpClient)
            {
                BaseUrl = ServerUri.MyAccount.Instance.GetServerUriFromSettings().AbsoluteUri
            };
            // Only the first survey response is sent. Language is the two-letter code of the
            // current UI culture, for example "en" for en-US.
            var infoToSend = new TrialSurveyRequestModel()
            {
                QuestionText = profile.Survey.SurveyResponses[0].QuestionText,
                AnswerText = profile.Survey.SurveyResponses[0].AnswerText,
                ClientId = product.Credentials.ClientIdentifier,
                Language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
                Product = product.Name,
                Platform = Platform.Windows.ToString(),
                OptUserIntoEmailMarketing = optUserIntoEmailMarketing
            };
            await api.StoreSurveyAsync(infoToSend).ConfigureAwait(false);
            return true;
        }

        /// <summary>
        /// Copies the survey id as the name and each question and answer pair in order.
        /// </summary>
        private static Survey Convert(SurveyControllerResponseModel surveyResponses)
        {
            var result = new Survey()
            {
                Name = surveyResponses.SurveyId
            };

            foreach (var response in surveyResponses.SurveyResponses)
            {
                result.SurveyResponses.Add(new SurveyResponse()
                {
                    AnswerText = response.AnswerText,
                    QuestionText = response.QuestionText
                });
            }

            return result;
        }

        /// <summary>
        /// Serialises the untyped API response with ToString and parses it as a User. Any exception
        /// is logged and yields an empty User, including a null result whose ProfileName assignment
        /// then fails.
        /// </summary>
        private static User ConvertObjectToUser(object apiResponse, string profileName)
        {
            try
            {
                var user = JsonConvert.DeserializeObject<User>(apiResponse.ToString());
                user.ProfileName = profileName;
                return user;
            }
            catch (Exception e)
            {
                Log.Exception(e);
            }
            return new User();
        }

        /// <summary>
        /// A synchronous counterpart of the refresh that updates profile.Token in place when the
        /// token has expired and returns nothing.
        /// </summary>
        public void GetAccessToken(UserProfile profile)
        {
            var obsaDexToken = OAuthObjectFactory.ObsaDexAccessToken(profile);
            var httpClient = _httpClientFactory.GetHttpClient();

            if (obsaDexToken.IsExpired())
            {
                var tokenProvider = OAuthObjectFactory.AccessTokenProvider(obsaDexToken, _oauthCredentials, httpClient);
                // Result blocks the calling thread until the provider has returned the new
                // headers.
                profile.Token.Copy(Convert(tokenProvider.GetAuthorizationHeadersAsync().Result.AccessToken));
            }
            return;
        }

        /// <summary>
        /// Wraps the synchronous conversion in an already-completed task, so awaiting it never
        /// yields.
        /// </summary>
        private static Task<Token> ConvertAsync (ObsaDexAccessToken token)
        {
            var tcs = new TaskCompletionSource<Token>();
            tcs.SetResult(Convert(token));
            return tcs.Task;
        }

        /// <summary>
        /// A null token maps to a default Token. Every other field is copied one to one, except
        /// IsActivated, which is parsed from text.
        /// </summary>
        internal static Token Convert (ObsaDexAccessToken token)
        {
            if (null == token) return new Token();
            // When IsActivated is null or not "true" or "false" (case-insensitive), TryParse
            // leaves isActivated false.
            bool isActivated;
            bool.TryParse(token.IsActivated, out isActivated); // this function will always return a parsed bool;
            return new Token
            {
                AccessToken = token.AccessToken,
                RefreshToken = token.RefreshToken,
                CreationTime = token.CreationTime,
                ExpiresIn = token.ExpiresIn,
                Scope = token.Scope,
                TokenType = token.TokenType,
                ObsaDexId = token.ObsadexId,
                IsActivated = isActivated
            };
        }
    }
}
