/*
 * Contract the host uses for account work: signing in and out, reading tokens, showing and hiding
 * windows, retrieving and unlocking keys, surveys, starting the trial, and caching the profile.
 * ProfileData exposes the shared UserProfile that these operations read and update.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Identity.Product.Services.Model;
using Identity.Product.UI.Interfaces.Window;
using Identity.Product.UI.ViewModel;

namespace Identity.Product.Services.Interfaces
{
    public interface IAccountControllerImpl
    {
        void SignInAsync();
        bool SignOut(bool signOutOfBrowser);
        bool SignInNeedsRefresh();
        bool IsSignedIn();
        bool HasAccount();
        bool IsOffline();
        void CancelIdentitySignIn(bool shouldShutdown);
        /// <summary>
        /// TokenEnum picks whether the access token or the sign-in token is returned as text.
        /// </summary>
        string GetToken(AccountController.TokenEnum token);
        /// <summary>
        /// Returns the whole Token model rather than a single string.
        /// </summary>
        Token GetFullAccessToken();
        void ShowWindow(global::Services.WindowEnum wnd);
        void HideWindow(global::Services.WindowEnum wnd);
        string SelectFromItems(IList<string> items);
        Task KeyPollingAsync(System.Action keyDenialAction);
        Task GetSurveysWantedAsync();
        Task<bool> SendSurveyAsync(bool optUserIntoEmailMarketing);
        Task RefreshSignInAsync();
        void CacheUserProfile();
        void RestoreUserProfileFromCache();
        UserProfile ProfileData { get; }
        IIdentity GetIdentityWindow();
        Task SendKeyAsync();
        void SetServerEnvironment(AccountController.ServerEnum server);
        void SignInToAccountAsync();
        void SignInToRetrieveKey();
        bool SignOutOfAccount(bool signOutOfBrowser);
        Task<bool> UnlockProductFromKeyAsync(string key);
        void UnlockProductRequest(IdentityViewModel pvm);
        bool ShowKeyNotFoundMessage(License invalidKey);
        Task CompleteAuthenticationAsync(string authorizationCode);
        void StartTrial();
        void ShowIdentityWindowAtStartUp();
        bool EnabledLimitedAccess { get; }
    }
}
