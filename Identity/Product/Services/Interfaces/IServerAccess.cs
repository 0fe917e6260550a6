/*
 * Server calls for tokens, the user and surveys, plus the connection check inherited from
 * IConnection. Tokens come either from an authorization code with its redirect and code verifier,
 * or from a profile.
 */
using System;
using System.Threading.Tasks;
using Identity.Product.Services.Model;

namespace Identity.Product.Services.Interfaces
{
    public interface IServerAccess : IConnection
    {
        Task<Token> GetTokenAsync(string authcode, Uri redirectUri, string codeVerifier);
        Task<Token> GetTokenAsync(UserProfile profile);
        Token GetDebugEnvironmentToken(string envVariable);
        Task<User> GetUserAsync(UserProfile profile);
        Task<Survey> GetSurveyAsync(ProductData product, UserProfile profile);
        Task<bool> SendSurveyAsync(ProductData product, UserProfile profile, bool optUserIntoEmailMarketing);
        void GetAccessToken(UserProfile profile);
    }
}
