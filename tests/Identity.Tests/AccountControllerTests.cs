/*
 * Drives AccountController through fakes and Moq mocks. The browser mock stores the last address
 * opened, the window factory records each modal it shows, and the listener and product-action
 * mocks are verified afterwards. Signing in runs in a fixed order: SignInAsync opens the authorize
 * address, the shared sign-in fixture follows it to get a code, and CompleteAuthenticationAsync
 * redeems that code. The shared ProductData and UserProfile fields are changed by individual tests
 * before the controller is created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Identity.Product;
using Identity.Product.Services.Interfaces;
using Identity.Product.Services.Model;
using Identity.Product.UI;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.Interfaces.Window;
using Moq;
using Xunit;

namespace Identity.Tests
{
    /// <summary>
    /// xUnit runs the tests in one collection one after another, so tests using the shared sign-in
    /// fixture never overlap.
    /// </summary>
    [Collection("SignInService")]
    public class AccountControllerTests
    {
        /// <summary>
        /// Implements every window interface, so any window type the controller asks for can be
        /// cast. InvokeOnMainThread runs the action inline, which keeps UI updates synchronous.
        /// </summary>
        private sealed class FakeWindow : IAccount, IIdentity, IMessage, ISelection
        {
            public Func<bool> OnShowModal;
            public object ViewModel { get; set; }
            public Outcome ModalResult { get; set; }
            public string SelectedItem => null;
            public event EventHandler Closed;
            /// <summary>
            /// With no callback set, the modal reports false, as if it were cancelled.
            /// </summary>
            public bool ShowModal() => OnShowModal?.Invoke() ?? false;
            public void ShowModeless() { }
            public void Close() => Closed?.Invoke(this, EventArgs.Empty);
            public void Update(bool signedIn, bool trialExpired, string displayName, string emailAddress, string profilePictureUrl) { }
            public void UpdateTrial(int trialLength, int trialDaysLeft, bool trialIsExtended, bool trialExpired) { }
            public void BringToFront() { }
            public void InvokeOnMainThread(Action action) => action();
        }

        private sealed class FakeWindowFactory : IWindowFactory
        {
            public Func<bool> OnShowModal;
            public readonly List<WindowType> Shown = new List<WindowType>();

            public IWindow Create(WindowType type, IntPtr owner)
            {
                var window = new FakeWindow();
                // Records the window type when it is shown, then reads the factory's current
                // callback at that moment, not when the window was created.
                window.OnShowModal = () => { Shown.Add(type); return OnShowModal?.Invoke() ?? false; };
                return window;
            }
        }

        private readonly ProductData _product = new ProductData
        {
            Name = "Editor",
            Version = "24.0.0",
            Credentials = { ClientIdentifier = SignInServiceFixture.ClientId, Scopes = { "openid", "profile" } }
        };
        /// <summary>
        /// Starts with a running trial of 20 days, which individual tests change before building
        /// the controller.
        /// </summary>
        private readonly UserProfile _profile = new UserProfile { TrialIsStarted = true, TrialDaysLeft = 20 };
        private readonly Mock<IBrowser> _browser = new Mock<IBrowser>();
        private readonly Mock<IAccountListener> _listener = new Mock<IAccountListener>();
        private readonly Mock<IProductAction> _action = new Mock<IProductAction>();
        private readonly FakeWindowFactory _windows = new FakeWindowFactory();
        private readonly Pkce _pkce = new Pkce();
        private Uri _opened;

        public AccountControllerTests()
        {
            // Stores every address the controller opens, so later steps can follow the last one.
            _browser.Setup(b => b.OpenNewWindow(It.IsAny<Uri>())).Callback<Uri>(u => _opened = u);
        }

        private IAccountControllerImpl NewController()
        {
            // One mock serves all three product-action roles. The owner handle is zero, and the
            // staging server is used.
            return AccountController.Create(_product, _profile, _action.Object, _action.Object, _action.Object, _listener.Object, null, _pkce,
                () => IntPtr.Zero, AccountController.ServerEnum.Staging, null, _windows, _browser.Object);
        }

        /// <summary>
        /// The user opens the registration window and signs in there; the host hands the code back.
        /// </summary>
        private void SignInThroughRegistrationWindow(IAccountControllerImpl controller)
        {
            // The callback clears itself first, so any modal shown during sign-in returns false
            // instead of starting sign-in again.
            _windows.OnShowModal = () =>
            {
                _windows.OnShowModal = null;
                controller.SignInAsync();
                var code = SignInServiceFixture.FollowSignIn(_opened);
                // Running the completion on a pool thread means its continuations do not need the
                // WPF thread that Wait blocks.
                Task.Run(() => controller.CompleteAuthenticationAsync(code)).Wait();
                return true;
            };
            controller.ShowWindow(global::Services.WindowEnum.Registration);
        }

        [WpfFact]
        public void SignIn_opens_the_sign_in_address_with_the_client_and_PKCE_challenge()
        {
            NewController().SignInAsync();

            Assert.Equal("/authorize", _opened.AbsolutePath);
            var query = HttpUtility.ParseQueryString(_opened.Query);
            Assert.Equal(SignInServiceFixture.ClientId, query["client_id"]);
            Assert.Equal(CultureInfo.CurrentUICulture.Name, query["ui_locales"]);
            // The sign-in request asks for a loopback redirect on port 0.
            Assert.Equal("http://127.0.0.1:0/", query["redirect_uri"]);
            // The challenge must be derived from the verifier the controller currently holds.
            Assert.Equal(_pkce.GetCodeChallenge(_pkce.CurrentCodeVerifier), query["code_challenge"]);
            Assert.Equal("openid profile", query["scope"]);
        }

        [WpfFact]
        public void SignIn_is_skipped_when_already_signed_in()
        {
            // An existing access token counts as signed in, so no browser window may be opened.
            _profile.Token.AccessToken = "token";

            NewController().SignInAsync();

            _browser.Verify(b => b.OpenNewWindow(It.IsAny<Uri>()), Times.Never);
        }

        [WpfFact]
        public void Completing_authentication_signs_the_user_in()
        {
            var controller = NewController();

            SignInThroughRegistrationWindow(controller);

            Assert.True(controller.IsSignedIn());
            Assert.True(controller.HasAccount());
            Assert.Equal("Test User", _profile.User.DisplayName);
            Assert.Equal("default", _profile.User.ProfileName);
            _listener.Verify(l => l.OnSignedIn(), Times.Once);
            // Only one modal was shown during the whole flow, and it was the Identity window type.
            Assert.Equal(new List<WindowType> { WindowType.Identity }, _windows.Shown);
        }

        [WpfFact]
        public async Task Key_polling_refused_by_the_key_service_leaves_the_product_unregistered()
        {
            _product.AllowKeyPolling = true;
            var controller = NewController();
            SignInThroughRegistrationWindow(controller);
            controller.GetIdentityWindow();
            var denied = false;

            // The callback is invoked when the key service refuses; the product then stays
            // unregistered and is never unlocked.
            await controller.KeyPollingAsync(() => denied = true);

            Assert.True(denied);
            Assert.False(_profile.IsRegistered);
            _action.Verify(a => a.UnlockThreadSafe(It.IsAny<string>(), It.IsAny<UnlockContext>()), Times.Never);
        }

        [WpfFact]
        public void Expired_trial_holds_back_signed_in_while_the_key_service_refuses()
        {
            _product.AllowKeyPolling = true;
            // With no trial days left, signed-in is not reported to the listener while the key
            // service refuses.
            _profile.TrialDaysLeft = 0;
            var controller = NewController();

            SignInThroughRegistrationWindow(controller);
            // Waits half a second so that work started after sign-in has time to run before the
            // checks.
            Thread.Sleep(500);

            Assert.True(controller.IsSignedIn());
            Assert.False(_profile.IsRegistered);
            _listener.Verify(l => l.OnSignedIn(), Times.Never);
            _action.Verify(a => a.UnlockThreadSafe(It.IsAny<string>(), It.IsAny<UnlockContext>()), Times.Never);
        }
    }
}
