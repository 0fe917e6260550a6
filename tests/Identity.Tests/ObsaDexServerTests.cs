/*
 * Runs ObsaDexServer against the shared sign-in fixture. A test builds an authorize address with a
 * PKCE challenge, and the fixture follows it and returns a code. The server then exchanges that
 * code and the matching verifier for a token, which is copied into a fresh profile. The signed-in
 * profile is then used for the user, refresh and survey checks.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using Identity.Product.Services.Impl;
using Identity.Product.Services.Impl.ServerAccess;
using Identity.Product.Services.Model;
using Xunit;

namespace Identity.Tests
{
    [Collection("SignInService")]
    public class ObsaDexServerTests
    {
        /// <summary>
        /// The same redirect is used in both the authorize request and the token exchange, since
        /// the two must match.
        /// </summary>
        private static readonly Uri Redirect = new Uri("http://127.0.0.1:0/");

        private static ProductData Product(params string[] surveys) => new ProductData
        {
            Name = "Editor",
            Version = "24.0.0",
            Credentials = { ClientIdentifier = SignInServiceFixture.ClientId, Scopes = { "openid", "profile" } },
            SurveysWanted = new List<string>(surveys)
        };

        /// <summary>
        /// Each test gets a new server with the real JWT converter and HTTP factory.
        /// </summary>
        private static ObsaDexServer NewServer() => new ObsaDexServer(Product().Credentials, new JwtToModelTokenConverter(new JwtSecurityTokenWrapper()), new HttpClientFactory());

        private static async Task<UserProfile> SignedInProfileAsync(ObsaDexServer server)
        {
            var pkce = new Pkce();
            // The verifier kept here has to be the one whose challenge went into the authorize
            // address, or the code exchange cannot match.
            var verifier = pkce.GetCodeVerifier();
            var code = SignInServiceFixture.FollowSignIn(Authorize(pkce.GetCodeChallenge(verifier)));
            var profile = new UserProfile();
            profile.Token.Copy(await server.GetTokenAsync(code, Redirect, verifier));
            return profile;
        }

        private static Uri Authorize(string challenge)
        {
            // Starts from the sign-in server address configured in settings and replaces its
            // query.
            var uri = new UriBuilder(Identity.Product.Services.Impl.ServerUri.Signin.Instance.GetServerUriFromSettings());
            var query = HttpUtility.ParseQueryString("");
            query["client_id"] = SignInServiceFixture.ClientId;
            query["redirect_uri"] = Redirect.ToString();
            query["code_challenge"] = challenge;
            query["scope"] = "openid profile";
            uri.Query = query.ToString();
            return uri.Uri;
        }

        [Fact]
        public async Task Code_exchange_gives_a_token_for_the_user()
        {
            var profile = await SignedInProfileAsync(NewServer());

            Assert.True(profile.IsSignedIn);
            Assert.Equal("user-1", profile.Token.ObsaDexId);
            Assert.Equal("openid profile", profile.Token.Scope);
        }

        [Fact]
        public async Task Token_is_refreshed_only_when_expired_and_copied_into_the_profile()
        {
            var server = NewServer();
            var profile = await SignedInProfileAsync(server);
            var first = profile.Token.AccessToken;

            await server.GetUserAsync(profile);
            Assert.Equal(first, profile.Token.AccessToken);

            // Moving the creation time back two hours makes the token count as expired, so the
            // next user fetch has to refresh it and copy the new token in.
            profile.Token.CreationTime = DateTime.UtcNow.AddHours(-2);
            var user = await server.GetUserAsync(profile);

            Assert.NotEqual(first, profile.Token.AccessToken);
            Assert.False(OAuthObjectFactory.ObsaDexAccessToken(profile).IsExpired());
            Assert.Equal("user-1", profile.Token.ObsaDexId);
            Assert.False(user.Incomplete());
        }

        [Fact]
        public async Task User_without_a_profile_name_is_read_under_the_default_name()
        {
            var server = NewServer();
            var profile = await SignedInProfileAsync(server);
            // The user has no profile name of their own, so the profile's default name is expected
            // to be used.
            profile.DefaultProfileName = "work";

            var user = await server.GetUserAsync(profile);

            Assert.Equal("work", user.ProfileName);
            Assert.Equal("Test User", user.DisplayName);
            Assert.Equal("test@vendor.example", user.EmailAddress);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData(" ")]
        public async Task No_wanted_survey_gives_an_empty_survey_without_a_call(string wanted)
        {
            var product = Product();
            // A null list, an empty list and a whitespace-only name each mean that no survey is
            // wanted; the profile has no token either.
            product.SurveysWanted = wanted == null ? null : wanted == "" ? new List<string>() : new List<string> { wanted };

            var survey = await NewServer().GetSurveyAsync(product, new UserProfile());

            Assert.Null(survey.Name);
            Assert.Empty(survey.SurveyResponses);
        }

        [Fact]
        public async Task Only_the_trial_survey_is_sent_with_its_first_answer_and_read_back_as_the_first_wanted()
        {
            var server = NewServer();
            var profile = await SignedInProfileAsync(server);
            var product = Product("trial", "other");
            profile.Survey = new Survey
            {
                Name = "other",
                SurveyResponses = { new SurveyResponse { QuestionText = "Role?", AnswerText = "Teacher" } }
            };
            // A survey named "other" is not sent, and the call reports false.
            Assert.False(await server.SendSurveyAsync(product, profile, false));

            profile.Survey.Name = "trial";
            profile.Survey.SurveyResponses.Add(new SurveyResponse { QuestionText = "Use?", AnswerText = "Video" });
            Assert.True(await server.SendSurveyAsync(product, profile, true));

            var survey = await server.GetSurveyAsync(product, profile);
            Assert.Equal("trial", survey.Name);
            var response = Assert.Single(survey.SurveyResponses);
            // Only the first answer of the trial survey comes back, even though two answers were
            // stored.
            Assert.Equal("Teacher", response.AnswerText);
        }
    }
}
