/*
 * Runs the account side of a licensed desktop product: browser sign-in with a PKCE code challenge,
 * token exchange, user-profile and survey retrieval, cloud key polling and unlock, and the
 * account, identity, selection and message windows. SignInAsync only opens the browser;
 * CompleteAuthenticationAsync later receives the authorization code, exchanges it for a token,
 * then loads user data and, for unregistered users, product keys. The injected UserProfile is the
 * shared state that almost every method reads or mutates. Background results reach the UI through
 * InvokeOnMainThread. A TrialWelcomeTracker records named states around each asynchronous step.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using System.Windows.Interop;
using Identity.Product.Services.Interfaces;
using Identity.Product.Services.Impl.ServerUri;
using CommonManagedRes;
using Identity.Product.Services.Model;
using Identity.Product.UI;
using Identity.Product.UI.Interfaces;
using Identity.Product.UI.Controls;

using Identity.Product.UI.Interfaces.Window;

using Identity.Product.UI.ViewModel;
using NeverTranslateNS;
using ObsaDex.Logging;

namespace Identity.Product.Services.Impl
{
	/// <summary>
	/// Implements the same provider, action, unlocker and trial-manager interfaces it consumes, so
	/// it can pass itself to the view models it creates. Most of those public members forward to
	/// the injected collaborators.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
	internal sealed class AccountControllerImpl : IAccountControllerImpl, IContentProvider, IProductAction, IUnlocker, ITrialManager, IUserAction
	{
		// ReSharper disable UnusedMember.Local
		// ReSharper disable UnusedMember.Global
		private readonly IServerAccess _server;
		/// <summary>
		/// One wrapper per dialog kind. ShowAccountWindow and ShowIdentityWindow return early when
		/// HasWindow is already true, so these methods never stack a second copy. Code that should
		/// only affect an open window checks HasWindow before it touches Window.
		/// </summary>
		private readonly WindowAccess<IAccount> _accountWindow;
		private readonly WindowAccess<IIdentity> _identityWindow;
		private readonly WindowAccess<IMessage> _messageWindow;
		private readonly WindowAccess<ISelection> _selectionWindow;
		/// <summary>
		/// With the single-action constructor, _userAction, _trialManager and _unlocker all hold
		/// the same object. With the other public constructor they are three separate instances,
		/// each of which must be non-null.
		/// </summary>
		private readonly IUserAction _userAction;
		private readonly ITrialManager _trialManager;
		private readonly IUnlocker _unlocker;
		private readonly ProductData _product;
		private readonly UserProfile _profile;
		/// <summary>
		/// Receives sign-in, scope, survey and trial notifications. Every call site except
		/// StartTrial uses null-conditional access.
		/// </summary>
		private readonly IAccountListener _accountListener;
		private readonly IContentProvider _provider;
		/// <summary>
		/// Null whenever the product disallows key polling. RetrieveProductKeysAsync returns before
		/// touching it in that case.
		/// </summary>
		private readonly IKeyConveyor _keyConveyor;
		private readonly IPkceGenerator _pkceGenerator;
		private readonly IHttpClientFactory _httpClientFactory;
		private readonly ViewStateController _viewStateController;
		/// <summary>
		/// Set by SignInAsync and reused by CompleteAuthenticationAsync, so the token exchange
		/// sends the same redirect URI that the authorize request carried.
		/// </summary>
		private Uri _redirectUri;
		private readonly IBrowser _browser;
		/// <summary>
		/// Its Active flag keeps key polling from running twice at once. It also collects the
		/// denial actions that callers register, to run when polling yields no key.
		/// </summary>
		private readonly KeyPollingMonitor _keyPollingMonitor;
		/// <summary>
		/// Null until ShowTrialWelcomeWindow or StartTrial creates it. Until then every AddState
		/// and EndState made through ?. is skipped.
		/// </summary>
		private TrialWelcomeTracker _trialWelcomeTracker;
		private SignInControl _signInControl;
		/// <summary>
		/// Set to true only by SignInToRetrieveKey and cleared at the end of every
		/// OnProductKeysRetrieved. While it is true, KeyNotFound shows a message and key entry
		/// instead of just marking the monitor denied.
		/// </summary>
		private bool _shouldHandleKeyNotFound;
		/// <summary>
		/// Built on first use by WindowExhibitor.
		/// </summary>
		private Dictionary<global::Services.WindowEnum, Action> _windowExhibitor;
		/// <summary>
		/// RetrieveAccessTokenAsync sets this; GetServerAccessForTokenRetrieval reads and clears it
		/// to decide whether to block on _signInCompletionEvent.
		/// </summary>
		private bool _signInTaskBegun;
		/// <summary>
		/// Static, so it is shared by every instance. It is non-null only while the background task
		/// from PostponeOnSuccessfulSignIn is waiting; KeyFound and KeyNotFound call Set on it to
		/// release that task.
		/// </summary>
		private static AutoResetEvent _expiredTrialResolvedEvent;
		/// <summary>
		/// Captures the thread that constructs the controller. InvokeOnMainThread runs an action
		/// inline only when it is called from this thread.
		/// </summary>
		private readonly Thread _mainThread = Thread.CurrentThread;

		#region Constructors
		/// <summary>
		/// Setup shared by both public constructors. The public constructors then assign the
		/// action, unlocker, trial manager and PKCE generator fields on top of it.
		/// </summary>
		private AccountControllerImpl(ProductData product, UserProfile profile, IAccountListener listener, IContentProvider provider, SignInControl signInControl, IWindowFactory wndFactory, Func<IntPtr> parentWindowProvider, IServerAccess serverAccess, AccountController.ServerEnum server, IKeyConveyor keyConveyor, IBrowser browser)
		{
			_product = product;
			_profile = profile;
			_accountListener = listener;
			_provider = provider;

			// Falls back to the default WindowFactory when the caller passes none.
			wndFactory = wndFactory ?? new WindowFactory();

			// This one factory is handed to both the default server access and the key conveyor.
			_httpClientFactory = new HttpClientFactory();
			_viewStateController = new ViewStateController(_profile);

			_accountWindow = new WindowAccess<IAccount>(wndFactory, WindowType.Account, parentWindowProvider, true);
			_identityWindow = new WindowAccess<IIdentity>(wndFactory, WindowType.Identity, parentWindowProvider, false);
			// Parents message boxes to the identity window while that window exists, so a message
			// opened during sign-in sits above it. Otherwise it uses the caller's parent handle.
			_messageWindow = new WindowAccess<IMessage>(wndFactory, WindowType.Message, ()=> 
			{
				if(_identityWindow.HasWindow)
				{
					return new WindowInteropHelper((System.Windows.Window)_identityWindow.Window).Handle;
				}
				return parentWindowProvider();
			}, true);
			_selectionWindow = new WindowAccess<ISelection>(wndFactory, WindowType.Selection, parentWindowProvider, false);

			// Writes the process-wide setting first; GetSignInLink's fallback and
			// UsingSnagitEnvironmentVariableAccessToken read it later.
			Settings.Server = server;
			_server = serverAccess ?? new ServerAccess.ObsaDexServer(_product.Credentials, new JwtToModelTokenConverter(new JwtSecurityTokenWrapper()), _httpClientFactory);
			// The conveyor is created only when the product allows key polling; otherwise it stays
			// null even if the caller supplied one.
			_keyConveyor = _product.AllowKeyPolling ? (keyConveyor ?? Services.Impl.KeyConveyor.Factory.GetKeyConveyor(_product, _profile, _httpClientFactory)) : null;
			_keyPollingMonitor = new KeyPollingMonitor();
			_browser = browser ?? new Browser();

			// ReSharper disable once PossibleNullReferenceException
			if(!String.IsNullOrEmpty(_product.LanguageCode))
				new ProductViewModel(this) { Language = _product.LanguageCode };

			// Runs last because it builds a ProfileViewModel from _product and pushes profile
			// state to the control.
			SetSignInControl(signInControl);

		}

		/// <summary>
		/// One IProductAction serves as unlocker, user action and trial manager. A null action or
		/// PKCE generator throws ArgumentNullException.
		/// </summary>
		public AccountControllerImpl(
									 ProductData product,
									 UserProfile profile,
									 IProductAction action,
									 IAccountListener listener,
									 IContentProvider provider,
									 SignInControl signInControl,
									 IWindowFactory wndFactory,
									 Func<IntPtr> parentWindowProvider,
									 IServerAccess serverAccess,
									 AccountController.ServerEnum server,
									 IKeyConveyor keyConveyor,
									 IBrowser browser,
									 IPkceGenerator pkceGenerator) :
			this(product, profile, listener, provider, signInControl, wndFactory, parentWindowProvider, serverAccess, server, keyConveyor, browser)
		{
			_unlocker = (action ?? throw new ArgumentNullException(NeverTranslateClass.NeverTranslate("Client is expected to provide action")));
			_userAction = action;
			_trialManager = action;
			_pkceGenerator = pkceGenerator ?? throw new ArgumentNullException(NeverTranslateClass.NeverTranslate("Client is expected to provide pkceGenerator"));
		}


		/// <summary>
		/// Takes the trial manager, user action and unlocker separately, and rejects null for any
		/// of them and for the PKCE generator.
		/// </summary>
		public AccountControllerImpl(ProductData product,
									 UserProfile profile,
									 ITrialManager trialManager,
									 IUserAction userAction,
									 IUnlocker unlocker,
									 IAccountListener listener,
									 IContentProvider provider,
									 SignInControl signInControl,
									 IWindowFactory wndFactory,
									 Func<IntPtr> parentWindowProvider,
									 IServerAccess serverAccess,
									 AccountController.ServerEnum server,
									 IKeyConveyor keyConveyor,
									 IBrowser browser,
									 IPkceGenerator pkceGenerator) :
			this(product, profile, listener, provider, signInControl, wndFactory, parentWindowProvider, serverAccess, server, keyConveyor, browser)
		{
			_trialManager = trialManager ?? throw new ArgumentNullException(NeverTranslateClass.NeverTranslate("Client is expected to provide trialManager"));
			_userAction = userAction ?? throw new ArgumentNullException(NeverTranslateClass.NeverTranslate("Client is expected to provide userAction"));
			_unlocker = unlocker ?? throw new ArgumentNullException(NeverTranslateClass.NeverTranslate("Client is expected to provide unlocker"));
			_pkceGenerator = pkceGenerator ?? throw new ArgumentNullException(NeverTranslateClass.NeverTranslate("Client is expected to provide pkceGenerator"));
		}
		#endregion Constructors

		#region IAccountControllerImpl Members

		/// <summary>
		/// Not asynchronous despite its name: it builds the authorize URL and opens the browser,
		/// then returns. The code arrives later through CompleteAuthenticationAsync. It does
		/// nothing when the profile is already signed in or when the environment-variable token
		/// path applies.
		/// </summary>
		public void SignInAsync()
		{
			if (_profile.IsSignedIn)
				return;

			//Added to fix Snagit 2018.2.1 and earlier
			if (UsingSnagitEnvironmentVariableAccessToken())
				return;

			// When the content provider gives no redirect link, it falls back to a loopback URI
			// with port 0 and UriBuilder's default scheme.
			_redirectUri = GetRedirectLink();
			if (_redirectUri == null)
			{
				var uriBuilder = new UriBuilder 
				{
					Host = IPAddress.Loopback.ToString(),
					Port = 0
				};
				_redirectUri = uriBuilder.Uri;
			}
			// Only the challenge goes into the URL. The token exchange later reads the verifier
			// back from _pkceGenerator.CurrentCodeVerifier rather than using this local.
			var codeVerifier = _pkceGenerator.GetCodeVerifier();
			var codeChallenge = _pkceGenerator.GetCodeChallenge(codeVerifier);
			var uriBuilderSignin = new UriBuilder(GetSignInLink());
			var SPACE_CHARACTER = NeverTranslateClass.NeverTranslate(" ");
			// Starts from any query already on the sign-in link, so unrelated parameters survive
			// while these keys are overwritten. Example: scopes ["openid","profile"] join to
			// "openid profile", and the collection's ToString encodes that as "openid+profile".
			var query = HttpUtility.ParseQueryString(uriBuilderSignin.Query);
			query[NeverTranslateClass.NeverTranslate("client_id")] = _product.Credentials.ClientIdentifier;
			query[NeverTranslateClass.NeverTranslate("ui_locales")] = CultureInfo.CurrentUICulture.Name;
			query[NeverTranslateClass.NeverTranslate("redirect_uri")] = _redirectUri.ToString();
			query[NeverTranslateClass.NeverTranslate("code_challenge")] = codeChallenge;
			query[NeverTranslateClass.NeverTranslate("scope")] = String.Join(SPACE_CHARACTER, _product.Credentials.Scopes);
			uriBuilderSignin.Query = query.ToString();
			_browser.OpenNewWindow(uriBuilderSignin.Uri);
			// CancelIdentitySignIn or CompleteAuthenticationAsync ends this state.
			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("IdentitySignIn"));
		}

		public bool SignOut(bool signOutOfBrowser)
		{
			return SignOutOfAccount(signOutOfBrowser);
		}

		public bool SignInNeedsRefresh()
		{
			return _profile.RefreshableToken;
		}

		public bool IsSignedIn()
		{
			return _profile.IsSignedIn;
		}

		public bool HasAccount()
		{
			return _profile.HasAccount;
		}

		/// <summary>
		/// Calls the server's availability check synchronously on the caller's thread.
		/// </summary>
		public bool IsOffline()
		{
			return !_server.Available();
		}

		/// <summary>
		/// Setting ModalResult to Cancel makes a later CompleteAuthenticationAsync ignore the
		/// authorization code. A shutdown is requested only when the caller asks for one.
		/// </summary>
		public void CancelIdentitySignIn(bool shouldShutdown)
		{
			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("IdentitySignIn"));
			if(_identityWindow.HasWindow)
			{
				_identityWindow.Window.ModalResult = Outcome.Cancel;
			}

			if (shouldShutdown)
				_identityWindow?.Shutdown(Outcome.Cancel);

			OnUnsuccessfulSignIn();
		}

		/// <summary>
		/// May block inside GetServerAccessForTokenRetrieval. For Access it has the server refresh
		/// _profile.Token, then returns its access token; SignIn always yields an empty string. An
		/// unhandled enum value throws inside the try, so it too becomes an empty string plus the
		/// error sign-in path.
		/// </summary>
		public string GetToken(AccountController.TokenEnum token)
		{
			try
			{
				var access = GetServerAccessForTokenRetrieval();
				if (access == null)
					return String.Empty;

				switch (token)
				{
					case AccountController.TokenEnum.Access:
						access.GetAccessToken(_profile);
						return _profile.Token.AccessToken;

					case AccountController.TokenEnum.SignIn:
						return String.Empty;
					default:
						throw new NotImplementedException(NeverTranslateClass.NeverTranslate($"GetToken: {token}"));
				}
			}
			// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				// The error overload closes the identity window, tells the listener and revokes
				// the profile token.
				OnUnsuccessfulSignIn(HandleException(e));
				return String.Empty;
			}
		}

		/// <summary>
		/// When no server access is available (offline or not signed in), it returns the current
		/// profile token unrefreshed instead of null.
		/// </summary>
		public Token GetFullAccessToken()
		{
			try
			{
				var access = GetServerAccessForTokenRetrieval();
				access?.GetAccessToken(_profile);
				return _profile.Token;
			}
			// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				OnUnsuccessfulSignIn(HandleException(e));
				return null;
			}
		}

		/// <summary>
		/// Runs the mapped action on the UI thread. A value with no entry in WindowExhibitor makes
		/// the dictionary indexer throw KeyNotFoundException.
		/// </summary>
		public void ShowWindow(global::Services.WindowEnum wnd)
		{
			InvokeOnMainThread( () => {
				WindowExhibitor[wnd]();
			});
		}

		/// <summary>
		/// Only the account window can be hidden; other values are ignored.
		/// </summary>
		public void HideWindow(global::Services.WindowEnum wnd)
		{
			if (wnd == global::Services.WindowEnum.Account)
				_accountWindow.Shutdown(Outcome.Ok);
		}

		/// <summary>
		/// Closes the identity window before the modal selection dialog opens. It returns null when
		/// the dialog is not confirmed, unlike LetUserChooseKey, which returns an empty string.
		/// </summary>
		public string SelectFromItems(IList<string> items)
		{
			_identityWindow.Shutdown(Outcome.Ok);

			var pvm = new ItemSelectionViewModel(this);
			pvm.ProductVm.Copy(_product);
			foreach(var item in items)
				pvm.Items.Add(new Item { Name = item });

			_selectionWindow.Window.ViewModel = pvm;
			var key = _selectionWindow.Window.ShowModal() ? _selectionWindow.Window.SelectedItem : null;
			_selectionWindow.Shutdown(Outcome.Ok);

			return key;
		}

		/// <summary>
		/// Polls only for a signed-in, unregistered user on a product that allows polling, with
		/// polling not disabled and the server reachable. For example, a registered user returns at
		/// once.
		/// </summary>
		public async Task KeyPollingAsync(Action keyDenialAction)
		{
			if (!_profile.IsSignedIn || _profile.IsRegistered || !_product.AllowKeyPolling || _profile.KeyPollingDisabled || !_server.Available())
				return;

			await RetrieveProductKeysAsync(keyDenialAction);
		}

		public async Task GetSurveysWantedAsync()
		{
			// Retrieves survey data only when the user is signed in and the server is reachable.
			if (IsSignedIn() && !IsOffline())
				await RetrieveSurveyDataAsync();
		}

		public async Task<bool> SendSurveyAsync(bool optUserIntoEmailMarketing)
		{
			// Needs a named survey with at least one response. It returns true once an attempt is
			// made, even if the server reports failure or throws; those cases are only logged.
			if (_profile.Survey == null || String.IsNullOrWhiteSpace(_profile.Survey.Name) || _profile.Survey.SurveyResponses.Count == 0)
				return false;

			if (!IsSignedIn() || IsOffline())
				return false;

			Log.Verbose(NeverTranslateClass.NeverTranslate($"Send survey data '{_profile.Survey.Name}'"));
			try
			{
				#pragma warning disable ConfigureAwaitChecker
				// Nothing after this await touches UI objects, so the continuation may resume on
				// any thread.
				var surveySent = await _server.SendSurveyAsync(_product, _profile, optUserIntoEmailMarketing).ConfigureAwait(false);
				#pragma warning restore ConfigureAwaitChecker
				if (!surveySent)
					Log.Error(NeverTranslateClass.NeverTranslate("Send survey task failed."));
			}
			// ReSharper disable once CatchAllClause
			catch (Exception ex)
			{
				HandleException(ex);
			}

			return true;
		}

		/// <summary>
		/// Needs both an access token and a refresh token; without either it reports a cancelled
		/// sign-in. The availability check runs on the thread pool, and user data is fetched with
		/// the current token.
		/// </summary>
		public async Task RefreshSignInAsync()
		{
			if (String.IsNullOrEmpty(_profile.Token?.AccessToken) || String.IsNullOrEmpty(_profile.Token.RefreshToken))
			{
				OnUnsuccessfulSignIn();
				return;
			}

			_signInControl?.BeginUpdate();
			try
			{
				if (!await CheckServerAvailableAsync())
				{
					InvokeOnMainThread(OnUnsuccessfulSignIn);
					return;
				}

				#pragma warning disable ConfigureAwaitChecker
				await RetrieveUserDataAsync();
				#pragma warning restore ConfigureAwaitChecker
			}
			// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				OnUnsuccessfulSignIn(HandleException(e));
			}
		}
		#endregion IAccountControllerImpl Members

		private Task<bool> CheckServerAvailableAsync()
		{
			// Moves the blocking availability call off the calling thread.
			return Task.Run(() => _server.Available());
		}


		#region Local Members
		/// <summary>
		/// Built once on first access. The three trial entries share ShowTrialWindow and differ
		/// only in the view state they pass.
		/// </summary>
		private Dictionary<global::Services.WindowEnum, Action> WindowExhibitor => _windowExhibitor ?? (_windowExhibitor = new Dictionary<global::Services.WindowEnum, Action>()
		{
			{ global::Services.WindowEnum.Account, ShowAccountWindow },
			{ global::Services.WindowEnum.Registration, ShowRegistrationWindow },
			{ global::Services.WindowEnum.SoftwareKey, ShowEnterKeyWindow },
			{ global::Services.WindowEnum.TrialReminder, () => ShowTrialWindow(global::UI.ViewModel.LicensingUIViewStates.ViewState.TrialReminder) },
			{ global::Services.WindowEnum.TrialWelcome, ShowTrialWelcomeWindow },
			{ global::Services.WindowEnum.SignedInWelcome, ShowSignedInWelcomeWindow },
			{ global::Services.WindowEnum.TrialEnded, () => ShowTrialWindow(global::UI.ViewModel.LicensingUIViewStates.ViewState.TrialEndedMinimalKeyEntry) },
			{ global::Services.WindowEnum.TrialExpired, () => ShowTrialWindow(global::UI.ViewModel.LicensingUIViewStates.ViewState.TrialExpiredMinimalKeyEntry) }
		});


		/// <summary>
		/// Shown modeless, so the caller is not blocked; a second call while the window is open
		/// does nothing.
		/// </summary>
		private void ShowAccountWindow()
		{
			if(_accountWindow.HasWindow)
				return;

			var pvm = new ProfileViewModel(this, this) 
			{
				ProductName = _product.Name,
				Loading = false,
				Registered = _profile.IsRegistered
			};

			pvm.Update(_profile.IsSignedIn, _profile.User.DisplayName, _profile.User.EmailAddress, _profile.User.ProfilePictureUrl);
			_accountWindow.Window.ViewModel = pvm;
			_accountWindow.Window.ShowModeless();
		}


		private void ShowEnterKeyWindow()
		{
			ShowEnterKeyWindowExecute(null);
		}

		/// <summary>
		/// When the user is signed in and no poll is running, it re-enables polling and starts one,
		/// passing the key-entry action as the denial action. RetrieveProductKeysAsync sets Active
		/// before its first await, so the early return below leaves the dialog to the poll's
		/// outcome. Otherwise the action is registered and, with no poll active, runs immediately.
		/// </summary>
		private void ShowEnterKeyWindowExecute(IdentityViewModel pvm)
		{
			Action showKeyEntry = () => {
				// Runs when the action is invoked, not when it is built, so a null argument
				// produces a fresh view model each time.
				var pvmInner = pvm ?? InitializeIdentityViewModel(); //since pvm may be null
				pvmInner.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.MinimalKeyEntry;
				ShowIdentityWindow(pvmInner);
			};

			if(!_keyPollingMonitor.Active && _profile.IsSignedIn)
			{
				_profile.KeyPollingDisabled = false;
				var t = KeyPollingAsync(showKeyEntry);

				if(_keyPollingMonitor.Active)
					return;
			}

			_keyPollingMonitor.RegisterDenialAction(showKeyEntry);

			if(!_keyPollingMonitor.Active)
			{
				showKeyEntry();
			}
		}

		private void ShowRegistrationWindow()
		{
			// Reuses an open identity window by switching its view model's state, because
			// ShowIdentityWindow ignores calls while a window exists.
			if (_identityWindow.HasWindow)
			{
				// ReSharper disable PossibleNullReferenceException
				var vm = (IdentityViewModel)_identityWindow.Window.ViewModel;
				vm.KeyRegistered = _profile.License.KeyRegistered;
				vm.KeyTypeIsSingleUser = _profile.License.KeyType == License.KeyTypeEnum.SingleUser;
				vm.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignInAndMinimalKeyEntry;
				// ReSharper restore PossibleNullReferenceException
				return;
			}

			// ReSharper disable PossibleNullReferenceException
			var pvm = InitializeIdentityViewModel();
			pvm.KeyRegistered = _profile.License.KeyRegistered;
			pvm.KeyTypeIsSingleUser = _profile.License.KeyType == License.KeyTypeEnum.SingleUser;
			pvm.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignInAndMinimalKeyEntry;
			ShowIdentityWindow(pvm);
			// ReSharper restore PossibleNullReferenceException
		}

		/// <summary>
		/// Registered users never see trial windows. A signed-in user with no active poll triggers
		/// a poll that is not awaited, with no denial action.
		/// </summary>
		private void ShowTrialWindow(global::UI.ViewModel.LicensingUIViewStates.ViewState viewState)
		{
			if (_profile.IsRegistered)
				return;

			if(!_keyPollingMonitor.Active && _profile.IsSignedIn)
				KeyPollingAsync(null);

			// ReSharper disable once PossibleNullReferenceException
			var pvm = InitializeIdentityViewModel();
			pvm.CurrentViewState = viewState;
			ShowIdentityWindow(pvm);
		}

		/// <summary>
		/// ShowIdentityWindow blocks in ShowModal, so the ShowWnd state spans the whole time the
		/// window is open and ends in finally even on failure. Each call adds another completion
		/// handler to the tracker.
		/// </summary>
		private void ShowTrialWelcomeWindow()
		{
			if (_trialWelcomeTracker == null)
			{
				_trialWelcomeTracker = new TrialWelcomeTracker();
			}

			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("ShowWnd"));

			_trialWelcomeTracker.OnStatesCompleted += (_, __) => {
				_trialManager?.OnTrialWelcomeComplete();
			};

			try
			{
				var pvm = InitializeIdentityViewModel();
				pvm.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.TrialWelcome;
				ShowIdentityWindow(pvm);
			}
			catch (Exception ex)
			{
				// A failure to show the window is reported both as a sign-in error and as a
				// refusal.
				OnUnsuccessfulSignIn(HandleException(ex));
				_accountListener?.OnSignInRefused();
			}
			finally
			{
				_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("ShowWnd"));
			}
		}

		private void ShowSignedInWelcomeWindow()
		{
			if (_identityWindow.HasWindow)
			{
				// ReSharper disable PossibleNullReferenceException
				((IdentityViewModel)_identityWindow.Window.ViewModel).CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignedInWelcome;
				// ReSharper restore PossibleNullReferenceException
				return;
			}

			// ReSharper disable once PossibleNullReferenceException
			var pvm = InitializeIdentityViewModel();
			pvm.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignedInWelcome;
			ShowIdentityWindow(pvm);
		}

		/// <summary>
		/// Returns the server only for a signed-in user on a reachable server. If not signed in, it
		/// starts browser sign-in and waits on _signInCompletionEvent, but only when
		/// RetrieveAccessTokenAsync has set _signInTaskBegun since the flag was cleared.
		/// RetrieveAccessTokenAsync sets the event when it finishes.
		/// </summary>
		private IServerAccess GetServerAccessForTokenRetrieval()
		{
			if (!_server.Available())
				return null;

			if (!_profile.IsSignedIn)
			{
				// Replaces the static event, so a waiter always starts from an unsignalled event.
				_signInCompletionEvent = new AutoResetEvent(false);
				_signInTaskBegun = false;
				SignInAsync();

				if (_signInTaskBegun) //only wait for completion if we were able to begin the task
				{
					_signInTaskBegun = false;
					if (!_signInCompletionEvent.WaitOne())
						return null; //WaitOne timed out
				}

				if (!_profile.IsSignedIn)
					return null;
			}

			return _profile.IsSignedIn ? _server : null;
		}

		public void CacheUserProfile()
		{
			ProfileCache.Write(_profile, _product);
		}

		public void RestoreUserProfileFromCache()
		{
			// Restores cached state, then checks whether the restored token's scopes still fit the
			// product and refreshes the sign-in control.
			ProfileCache.Restore(_profile, _product);
			CheckScopeMismatch();
			UpdateSignInControl();
		}

		/// <summary>
		/// Compares the saved token scope string with the product's configured scopes. For example,
		/// saved "openid,profile" against product {openid, email}: email is missing and profile is
		/// no longer needed, so the listener gets (true, true). An empty saved scope counts as
		/// missing only when the product has any scopes.
		/// </summary>
		private void CheckScopeMismatch()
		{
			if (!_profile.IsSignedIn)
				return;

			var expectedScopeMissing = false;
			var scopeNoLongerNeeded = false;
			if (String.IsNullOrEmpty(_profile.Token.Scope))
			{
				expectedScopeMissing = _product.Credentials.Scopes.Any();
			}
			else
			{
				// Splitting on both commas and spaces accepts either separator in the stored
				// scope.
				var savedScopes = _profile.Token.Scope.Split(new[] {',', ' '}, StringSplitOptions.RemoveEmptyEntries);
				expectedScopeMissing = _product.Credentials.Scopes.Except(savedScopes).Any();
				scopeNoLongerNeeded = savedScopes.Except(_product.Credentials.Scopes).Any();
			}

			if (expectedScopeMissing || scopeNoLongerNeeded)
				_accountListener?.OnScopeMismatch(expectedScopeMissing, scopeNoLongerNeeded);
		}

		public UserProfile ProfileData => _profile;


		/// <summary>
		/// Key and OriginalKey both start at the current license key, and the view state starts at
		/// NoState; every caller sets the state it needs afterwards.
		/// </summary>
		private IdentityViewModel InitializeIdentityViewModel()
		{
			var pvm = new IdentityViewModel(this, this, this)
			{
				SignedIn						= _profile.IsSignedIn,
				Key								= _profile.License.Key,
				OriginalKey						= _profile.License.Key,
				KeyRegistered					= _profile.License.KeyRegistered,
				KeyTypeIsSingleUser				= _profile.License.KeyType == License.KeyTypeEnum.SingleUser,
				AllowKeyPolling					= _product.AllowKeyPolling,
				CurrentViewState				= global::UI.ViewModel.LicensingUIViewStates.ViewState.NoState
			};

			pvm.ProductVm.Copy(_product);
			pvm.ProfileVm.Copy(_profile);
			pvm.PurchaseVm.Copy(_profile);

			pvm.ProfileVm.ProductName		= _product.Name;

			return pvm;
		}

		public IIdentity GetIdentityWindow()
		{
			return _identityWindow.Window;
		}

		/// <summary>
		/// Does nothing when a window is already open, so the passed view model is dropped in that
		/// case. Otherwise it blocks in ShowModal. After the window closes it reports a Refused
		/// result, copies EnabledLimitedAccess from the view model and shuts the window down.
		/// </summary>
		private void ShowIdentityWindow(IdentityViewModel vm)
		{
			if (_identityWindow.HasWindow)
				return;

			vm.KeyTypeIsSingleUser = _profile.License.KeyType == License.KeyTypeEnum.SingleUser;

			var wnd = _identityWindow.Window;
			wnd.ViewModel = vm;
			UpdateIdentityWindow();

			wnd.ShowModal();
			if(wnd.ModalResult == Outcome.Refused)
			{
				_accountListener?.OnSignInRefused();
				Log.Warning(NeverTranslateClass.NeverTranslate("Sign-in (or unlock on trial expiration) refused"));
			}

			EnabledLimitedAccess = vm.ProductVm.EnabledLimitedAccess;
			_identityWindow.Shutdown(Outcome.Ok);
		}

		/// <summary>
		/// Refreshes with the profile's own token when already signed in; otherwise it exchanges
		/// the authorization code, redirect URI and verifier. Copying into the existing Token
		/// object keeps other references to _profile.Token current. Any failure, including one from
		/// OnAccessTokenRetrieved, goes to the error path.
		/// </summary>
		private async Task RetrieveAccessTokenAsync(string authcode, Uri redirectUri, string codeVerifier)
		{
			Log.Verbose(NeverTranslateClass.NeverTranslate("Retrieve access token from server"));
			_signInTaskBegun = true;
			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("GetTokenAsync"));

			try
			{
				Token tokenModel;

				if (_profile.IsSignedIn)
				{
					var profileToken = _profile.Token;
					tokenModel = await _server.GetTokenAsync(_profile);
					profileToken.Copy(tokenModel);
				}
				else
				{
					var profileToken = _profile.Token;
					tokenModel = await _server.GetTokenAsync(authcode, redirectUri, codeVerifier);
					profileToken.Copy(tokenModel);
				}

				//If we got here, then it means we are able to get a token from the server using the given authcode 
				//ergo it means we are able to sign-in the user
				await OnAccessTokenRetrieved();
			}
			// ReSharper disable once CatchAllClause
			catch (Exception ex)
			{
				InvokeOnMainThread(() => OnUnsuccessfulSignIn(HandleException(ex)));
			}

			// Runs on success and on failure, so a thread blocked in
			// GetServerAccessForTokenRetrieval is released either way.
			_signInCompletionEvent.Set();
			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("GetTokenAsync"));
		}

		/// <summary>
		/// Marks the profile as having an account. If the trial has expired, it also prepares a
		/// key-entry denial action and defers the listener's OnSignedIn until KeyFound or
		/// KeyNotFound signals. It then fetches user data, and product keys for unregistered users.
		/// </summary>
		private async Task OnAccessTokenRetrieved()
		{
			Action keyDenialAction = null;

			_profile.HasAccount = true;
			if (_profile.TrialExpired)
			{
				keyDenialAction = () =>
				{
					var pvmInner = InitializeIdentityViewModel();
					pvmInner.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.MinimalKeyEntry;
					ShowIdentityWindow(pvmInner);
				};

				PostponeOnSuccessfulSignIn();
			}

			await RetrieveUserDataAsync();

			if (!_profile.IsRegistered)
				await RetrieveProductKeysAsync(keyDenialAction);
		}

		public async Task SendKeyAsync()
		{
			if (IsSignedIn() && _profile.IsRegistered)
				await SendProductKeysAsync();
		}

		private async Task SendProductKeysAsync()
		{
			try
			{
				// ReSharper disable once PossibleNullReferenceException
				await _keyConveyor?.SendKeyAsync();
			}
			// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				HandleException(e);
			}
		}

		/// <summary>
		/// The denial action is registered before the Active check, so a caller arriving during a
		/// running poll still has its action queued. Active is set synchronously before the first
		/// await, which makes concurrent callers return early. This method never clears Active;
		/// that is left to the monitor calls in the result handlers.
		/// </summary>
		private async Task RetrieveProductKeysAsync(Action keyDenialAction)
		{
			if (!_product.AllowKeyPolling || _profile.KeyPollingDisabled)
				return;

			_keyPollingMonitor.RegisterDenialAction(keyDenialAction);
			if (_keyPollingMonitor.Active)
				return;
			_keyPollingMonitor.Active = true;
			Log.Verbose(NeverTranslateClass.NeverTranslate("Retrieve software key from server"));
			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("RetrieveKeysAsync"));

			try
			{
				// ReSharper disable once PossibleNullReferenceException
				var keys = await _keyConveyor?.RetrieveKeysAsync();

				OnProductKeysRetrieved(keys);
			}
			// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				HandleException(e);
			}

			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("RetrieveKeysAsync"));
		}

		/// <summary>
		/// Decides on keys that are valid for this product version. Both server and local keys:
		/// reset and log when the local key is absent from the server list. Neither: KeyNotFound
		/// with the highest-version invalid key, which may be null. Server keys only: KeyFound.
		/// Local key only: reset.
		/// </summary>
		private void OnProductKeysRetrieved(List<License> keys)
		{
			var validKeys = KeyFilterer.ValidKeysForVersion(keys, _product.Version);

			var haveServerKeys = validKeys.Any();
			var haveLocalKey = !String.IsNullOrEmpty(_profile.License.Key);

			Log.Verbose(NeverTranslateClass.NeverTranslate($"Have server ({haveServerKeys}) or local ({haveLocalKey}) keys?"));

			if (haveServerKeys && haveLocalKey)
			{
				if (keys.Find(k => k.Key == _profile.License.Key) == null)
				{
					Log.Info(NeverTranslateClass.NeverTranslate($"User has keys in their account which do not match local key '{HelpersImpl.MaskedKey(_profile.License.Key)}'"));
				}

				_keyPollingMonitor.Reset();
			}
			else if (!haveServerKeys && !haveLocalKey)
			{
				var invalidKey = KeyFilterer.InvalidKeyWithHighestVersion(keys, _product.Version);

				_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("KeyNotFound"));

				InvokeOnMainThread(() => KeyNotFound(invalidKey));
			}
			else if (haveServerKeys)
			{
				_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("KeyFound"));

				InvokeOnMainThread(() => KeyFound(validKeys));
			}
			else
			{
				_keyPollingMonitor.Reset();
			}

			_shouldHandleKeyNotFound = false;
		}

		/// <summary>
		/// A single valid key is used directly, while several go to a selection dialog. An empty
		/// choice disables polling and marks the poll denied. A successful unlock updates the
		/// control and closes the identity window. The postponed sign-in notification is released
		/// in every case.
		/// </summary>
		private void KeyFound(IReadOnlyCollection<License> validKeys)
		{
			var singleKey = validKeys.Count == 1;
			var key = singleKey ? validKeys.First().Key : LetUserChooseKey(validKeys);
			var context = singleKey ? UnlockContext.SingleKeyInCloud : UnlockContext.MultipleKeysInCloud;
			
			_profile.KeyPollingDisabled = String.IsNullOrEmpty(key);
			if (_profile.KeyPollingDisabled)
			{
				_keyPollingMonitor.Denied();
			}
			else
			{
				Log.Info(NeverTranslateClass.NeverTranslate($"Chosen server key: '{HelpersImpl.MaskedKey(key)}'"));
				// ReSharper disable once PossibleNullReferenceException
				if (_unlocker != null)
				{
					if (_unlocker.UnlockThreadSafe(key, context))
					{
						UpdateSignInControl();
						_keyPollingMonitor.Reset();
						_identityWindow.Shutdown(Outcome.Ok);
					}
					else
					{
						_keyPollingMonitor.Denied();
					}
				}
				else
				{
					_keyPollingMonitor.Reset();
				}
			}
	
			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("KeyFound"));
			//Release lock
			_expiredTrialResolvedEvent?.Set();
		}

		/// <summary>
		/// Without a user request to retrieve a key, it only marks the poll denied. With one, it
		/// shows the not-found message. When the trial has expired or the message is confirmed, it
		/// moves to key entry and returns before setting _expiredTrialResolvedEvent, so a postponed
		/// OnSignedIn keeps waiting.
		/// </summary>
		private void KeyNotFound(License invalidKey)
		{
			if (_shouldHandleKeyNotFound)
			{
				_keyPollingMonitor.Reset();
				var showKeyEntry = ShowKeyNotFoundMessage(invalidKey);
				// ReSharper disable once PossibleNullReferenceException
				if (_profile.TrialExpired || showKeyEntry)
				{
					if(_identityWindow.HasWindow)
					{
						((IdentityViewModel)_identityWindow.Window.ViewModel).CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.MinimalKeyEntry;
					}
					else
					{	
						IdentityViewModel pvm = InitializeIdentityViewModel();
						pvm.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.MinimalKeyEntry;
						ShowIdentityWindow(pvm);
					}

					_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("KeyNotFound"));
					
					return;  // keep lock until purchase page is handled
				}
			}
			else
			{
				_keyPollingMonitor.Denied();
			}

			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("KeyNotFound"));
			// Release lock
			_expiredTrialResolvedEvent?.Set();
		}

		/// <summary>
		/// An empty collection yields an empty string without showing a dialog. The identity window
		/// is closed first so that only the modal selection is visible. A cancelled selection also
		/// yields an empty string, which KeyFound treats as a denial.
		/// </summary>
		private string LetUserChooseKey(IReadOnlyCollection<License> licenses)
		{
			if(!licenses.Any())
				return String.Empty;

			var pvm = new ItemSelectionViewModel(this);
			pvm.ProductVm.Copy(_product);
			foreach (var i in licenses)
				pvm.Items.Add(new Item { Name = i.Key });

			_selectionWindow.Window.ViewModel = pvm;
			if (_identityWindow.HasWindow)
				_identityWindow.Shutdown(Outcome.Ok);

			var key = _selectionWindow.Window.ShowModal() ? _selectionWindow.Window.SelectedItem : String.Empty;
			_selectionWindow.Shutdown(Outcome.Ok);

			return key;
		}

		/// <summary>
		/// Skips the call when the product wants no surveys. On failure it replaces any earlier
		/// survey with a new empty Survey, and the listener is not notified.
		/// </summary>
		private async Task RetrieveSurveyDataAsync()
		{
			if (_product.SurveysWanted.Count == 0)
				return;

			Log.Verbose(NeverTranslateClass.NeverTranslate("Retrieve survey data"));

			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("GetSurveyAsync"));

			try
			{
				_profile.Survey = await _server.GetSurveyAsync(_product, _profile);
				InvokeOnMainThread(() => 
				{
				   _accountListener?.OnSurveysReceived();
				});
			}
				// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				_profile.Survey = new Survey();
				HandleException(e);
			}
			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("GetSurveyAsync"));
		}

		/// <summary>
		/// A null or incomplete user takes the cancel path, which keeps the token. An exception
		/// takes the error path, which revokes the token. Both are marshalled to the UI thread.
		/// </summary>
		private async Task RetrieveUserDataAsync()
		{
			Log.Verbose(NeverTranslateClass.NeverTranslate("Retrieve user profile data"));
			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("GetUserAsync"));

			try
			{
				var user = await _server.GetUserAsync(_profile);
				if (user == null || user.Incomplete())
				{
					InvokeOnMainThread(OnUnsuccessfulSignIn);
				}
				else
				{
					InvokeOnMainThread(() => OnUserDataRetrieved(user));
				}
			}
			// ReSharper disable once CatchAllClause
			catch (Exception e)
			{
				InvokeOnMainThread(() => OnUnsuccessfulSignIn(HandleException(e)));
			}

			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("GetUserAsync"));
		}

		/// <summary>
		/// Stores the user and refreshes an open identity window's profile view model before the
		/// success handling reads it.
		/// </summary>
		private void OnUserDataRetrieved(User user)
		{
			Log.Verbose(NeverTranslateClass.NeverTranslate("User data retrieved"));

			_profile.User = user;
			if(_identityWindow != null && _identityWindow.HasWindow)
			{
				var ivm = _identityWindow.Window.ViewModel as IdentityViewModel;
				ivm?.ProfileVm.Copy(_profile);
			}
			OnSuccessfulSignIn();
		}

		/// <summary>
		/// The listener's OnSignedIn is suppressed while a postponement is pending. With an
		/// identity window open, a multi-user key is activated with the token and closes the
		/// window. Otherwise the next view state comes from the view state controller: NoState
		/// closes the window, key entry is kept as it is, and any other state is switched to.
		/// </summary>
		private void OnSuccessfulSignIn()
		{
			Log.Verbose(NeverTranslateClass.NeverTranslate("Successful sign-in"));
			UpdateSignInControl();

			if (!PostponingOnSuccessfulSignIn())
			{
				_accountListener?.OnSignedIn();
			}

			if (_identityWindow.HasWindow)
			{
				// ReSharper disable once PossibleNullReferenceException
				var vm = (IdentityViewModel)_identityWindow.Window.ViewModel;
				vm.SignedIn = true;

				var activated = false;
				if (_profile.License.KeyType == License.KeyTypeEnum.MultiUser)
				{
					activated = _unlocker.Activate(_profile.Token.AccessToken, _profile.Token.ObsaDexId);
				}

				if (activated)
				{
					vm.IsUnlocked = true;
					_identityWindow.Shutdown(Outcome.Ok);
					return;
				}

				var viewStateAfterSignIn = _viewStateController.NextViewAfterSignIn(vm.InitialViewState);

				if (viewStateAfterSignIn == global::UI.ViewModel.LicensingUIViewStates.ViewState.NoState)
				{
					_identityWindow.Shutdown(Outcome.Ok);
					return;
				}

				if (vm.CurrentViewState == global::UI.ViewModel.LicensingUIViewStates.ViewState.MinimalKeyEntry)
				{
					// Sets the state that key entry returns to, so a user with no trial started
					// goes back to the signed-in welcome view.
					if (_profile.TrialIsStarted == false)
						vm.PriorViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignedInWelcome; //set to be next view state all the time that we do not have a trial to eventually start that will set us back to trial ended

				}
				else
				{
					vm.CurrentViewState = viewStateAfterSignIn;
				}

				_identityWindow.Window.BringToFront();
			}
		}

		/// <summary>
		/// Cancel path: notifies the listener but leaves the token and windows untouched.
		/// </summary>
		private void OnUnsuccessfulSignIn()
		{
			Log.Warning(NeverTranslateClass.NeverTranslate("Sign-in canceled"));
			_accountListener?.OnSignInCanceled();
			UpdateSignInControl();
		}

		/// <summary>
		/// Error path: closes the identity window with Error and revokes the profile token before
		/// the control is refreshed.
		/// </summary>
		private void OnUnsuccessfulSignIn(string message)
		{
			Log.Warning(NeverTranslateClass.NeverTranslate($"Unsuccessful sign-in: {message}"));

			_identityWindow.Shutdown(Outcome.Error);
			_accountListener?.OnSignInError(message);
			_profile.Token.Revoke();

			UpdateSignInControl();
		}

		/// <summary>
		/// Called after the unlock has already succeeded. A key equal to "reset" in any letter case
		/// returns false. Otherwise it returns true, and closes the window unless it shows the
		/// combined sign-in and key-entry view.
		/// </summary>
		private bool OnSuccessfulKeyEntry(string key)
		{
			// ReSharper disable PossibleNullReferenceException
			if(key.ToLower(CultureInfo.InvariantCulture) == "reset")
				return false;

			var vm = (IdentityViewModel)_identityWindow.Window.ViewModel;
			vm.OriginalKey = _profile.License.Key;
			vm.IsUnlocked = true;

			UpdateSignInControl();

			if (vm.CurrentViewState != global::UI.ViewModel.LicensingUIViewStates.ViewState.SignInAndMinimalKeyEntry) { 

				_identityWindow.Shutdown(Outcome.Ok);

				return true;
			}

			return true;
		}

		/// <summary>
		/// The wait runs on a thread-pool thread until KeyFound or KeyNotFound sets the event.
		/// OnSignedIn is raised from that thread, and only if the user is still signed in and the
		/// trial is no longer expired. Resetting the field to null ends the postponement.
		/// </summary>
		private void PostponeOnSuccessfulSignIn()
		{
			Task.Run(() =>
			{
				_expiredTrialResolvedEvent = new AutoResetEvent(false);
				_expiredTrialResolvedEvent.WaitOne();
				if (_profile.IsSignedIn && !(_profile.TrialExpired))
				{
					_accountListener?.OnSignedIn();
				}
				_expiredTrialResolvedEvent = null;
			});
		}

		private static bool PostponingOnSuccessfulSignIn()
		{
			return _expiredTrialResolvedEvent != null;
		}
		
		/// <summary>
		/// Tries in order: inline when already on the captured thread, then the identity window's
		/// own invoker, then the sign-in control's dispatcher, then the application dispatcher, and
		/// finally inline. The dispatcher paths use BeginInvoke, so callers cannot count on the
		/// action having run when this returns.
		/// </summary>
		private void InvokeOnMainThread(Action action)
		{
			if(Environment.CurrentManagedThreadId == _mainThread.ManagedThreadId)
			{
				action();
				return;
			}

			if(_identityWindow.HasWindow)
			{
				_identityWindow.Window.InvokeOnMainThread(action); 
				return;
			}

			if(_signInControl != null)
			{
				_signInControl.Dispatcher.BeginInvoke(action);
				return;
			}

			if(Application.Current?.Dispatcher != null)
			{
				Application.Current.Dispatcher.BeginInvoke(action);
				return;
			}

			//Running Unit Tests - just simulate async
			action();
		}

		/// <summary>
		/// A null invalid key gets the generic not-found text. Otherwise the message is formatted
		/// from the product name, the key's version, and the upgrade and previous-version links. It
		/// returns the dialog's ShowModal result, which KeyNotFound treats as a request for key
		/// entry.
		/// </summary>
		public bool ShowKeyNotFoundMessage(License invalidKey)
		{
			var wnd = _messageWindow.Window;
			var pvm =
				new BrandedMessageViewModel
				{
					Title = IdentityProductSDK.CouldNotFindKeyTitle,
					Message = invalidKey == null ? IdentityProductSDK.CouldNotFindKeyMessage : null
				};

			pvm.ProductVm.Copy(_product);
			if (pvm.Message == null)
			{
// ReSharper disable PossibleNullReferenceException
				pvm.Message = string.Format(CultureInfo.CurrentCulture, IdentityProductSDK.FoundPrevVersionKey, _product.Name, 
					invalidKey == null ? NeverTranslateClass.NeverTranslate("{unknown version}") : invalidKey.ProductVersion,
					_provider.GetUpgradeCenterLink(), _provider.GetPreviousVersionDownloadLink());
// ReSharper restore PossibleNullReferenceException
			}

			// ReSharper disable once PossibleNullReferenceException
			wnd.ViewModel = pvm;
			return wnd.ShowModal();
		}

		public void SetServerEnvironment(AccountController.ServerEnum server)
		{
			// Switching to a different server signs out locally without a browser sign-out;
			// reselecting the current server keeps the session.
			if (server != Settings.Server)
				SignOut(false);

			Settings.Server = server;
		}

		/// <summary>
		/// Ignores null and the control already in use. The previous control's ProfileViewModel
		/// carries over to the new control, so its state is kept; a fresh one is made only when
		/// none exists.
		/// </summary>
		public void SetSignInControl(SignInControl signInControl)
		{
			if (signInControl == null  || signInControl.Equals(_signInControl))
				return;

			var pvm = (ProfileViewModel)_signInControl?.DataContext;
			_signInControl = signInControl;
			_signInControl.DataContext = pvm ?? new ProfileViewModel(this, this)
			{
				ProductName = _product.Name,
				Loading = false
			};

			UpdateSignInControl();
		}

		private void UpdateIdentityWindow()
		{
			if(_identityWindow.HasWindow)
			{
				// The trial-ended flag is TrialDaysLeft <= 0, so 0 or a negative count both count
				// as ended.
				InvokeOnMainThread(() =>_identityWindow.Window.Update(_profile.IsSignedIn, _profile.TrialDaysLeft <= 0, _profile.User.DisplayName, _profile.User.EmailAddress, _profile.User.ProfilePictureUrl));
			}

		}

		private void UpdateSignInControl()
		{
			InvokeOnMainThread(() =>{
				_signInControl?.Update(_profile.IsSignedIn, _profile.User.DisplayName, _profile.User.EmailAddress, _profile.User.ProfilePictureUrl);
				_signInControl?.SetRegisteredUser(_profile.IsRegistered);
			});
		}

		/// <summary>
		/// Logs the exception and builds a message with the outer message and one level of inner
		/// message; deeper inner exceptions are left out. A null exception gives an empty string
		/// without logging.
		/// </summary>
		private static string HandleException(Exception ex)
		{
			if (ex == null)
				return string.Empty;

			Log.Exception(ex);

			var msg = NeverTranslateClass.NeverTranslate($@"Exception thrown: {Environment.NewLine}{ex.Message}");
			if (ex.InnerException != null)
				msg += $"{Environment.NewLine}{ex.InnerException.Message}";

			return msg;
		}
		#endregion Local Members

		// ReSharper restore UnusedMember.Local
		// ReSharper restore UnusedMember.Global
		public IContent GetContent(ContentType contentType)
		{
			// Copies provider content when a provider exists; SingleUserKey always comes from the
			// local license.
			var cvm = new ContentViewModel();
			if(_provider != null)
				cvm.CopyFrom(_provider.GetContent(contentType));
			cvm.SingleUserKey = _profile.License.KeyType == License.KeyTypeEnum.SingleUser;
			return cvm;
		}

		public Uri GetHelpLink(AssistanceType linkType)
		{
			// ReSharper disable once ConditionIsAlwaysTrueOrFalse
			return _provider == null ? new Uri(NeverTranslateClass.NeverTranslate("http://www.vendor.example")) : _provider.GetHelpLink(linkType);
		}

		public Uri GetSignInLink()
		{
			// Without a provider, the URI comes from the server chosen in Settings.
			return _provider != null ? _provider.GetSignInLink() : ServerUri.Signin.Instance.GetServerUriFromSettings();
		}

		public Uri GetSignOutLink()
		{
			return _provider != null ? _provider.GetSignOutLink() : ServerUri.Signout.Instance.GetServerUriFromSettings();
		}

		public Uri GetRedirectLink()
		{
			// May return null, in which case SignInAsync uses its loopback fallback.
			return _provider?.GetRedirectLink();
		}

		public Uri GetSignOutRedirectLink()
		{
			return _provider?.GetSignOutRedirectLink();
		}

		public Uri GetUpgradeCenterLink()
		{
			// ReSharper disable once ConditionIsAlwaysTrueOrFalse
			return _provider == null ? new Uri(NeverTranslateClass.NeverTranslate("http://www.vendor.example")) : _provider.GetUpgradeCenterLink();
		}

		public Uri GetPreviousVersionDownloadLink()
		{
			// ReSharper disable once ConditionIsAlwaysTrueOrFalse
			return _provider == null ? new Uri(NeverTranslateClass.NeverTranslate("http://www.vendor.example")) : _provider.GetPreviousVersionDownloadLink();
		}

		/// <summary>
		/// With an identity window already open, it resets ModalResult from any earlier Cancel so
		/// the coming authorization code is accepted. Otherwise it starts browser sign-in and then
		/// opens the identity window modally. CompleteAuthenticationAsync ignores codes while no
		/// identity window exists.
		/// </summary>
		public void SignInToAccountAsync()
		{
			// ReSharper disable once PossibleNullReferenceException
			if (_identityWindow != null && _identityWindow.HasWindow)
			{
				_identityWindow.Window.ModalResult = Outcome.Initial;
				SignInAsync();
				return;
			}

			SignInAsync();

			// ReSharper disable PossibleNullReferenceException
			var pvm = InitializeIdentityViewModel();
			pvm.InitialViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignedInWelcome_Showing_Account_Window;
			pvm.CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.SignedInWelcome_Showing_Account_Window;
			// ReSharper restore PossibleNullReferenceException
			ShowIdentityWindow(pvm);
		}

		/// <summary>
		/// Enables key-not-found handling for the next poll result. A signed-in user polls right
		/// away without awaiting; anyone else signs in first, and OnAccessTokenRetrieved then
		/// polls.
		/// </summary>
		public void SignInToRetrieveKey()
		{
			_profile.KeyPollingDisabled = false;
			_shouldHandleKeyNotFound = true;

			if (_profile.IsSignedIn)
				#pragma warning disable ConfigureAwaitChecker
				KeyPollingAsync(null);
				#pragma warning restore ConfigureAwaitChecker
			else
				SignInAsync();
		}

		/// <summary>
		/// Clears local sign-in state and notifies the UI and listener before any browser sign-out.
		/// The browser URL carries the client id and a returnTo, which is null when no sign-out
		/// redirect exists. It always returns true.
		/// </summary>
		public bool SignOutOfAccount(bool signOutOfBrowser)
		{
			_profile.OnSignOut();

			UpdateIdentityWindow();
			UpdateSignInControl();
			_accountListener?.OnSignedOut();

			if(signOutOfBrowser)
			{
				var uriBuilderSignOut = new UriBuilder(GetSignOutLink());
				var signOutRedirectUri = GetSignOutRedirectLink();
				var query = HttpUtility.ParseQueryString(uriBuilderSignOut.Query);
				query[NeverTranslateClass.NeverTranslate("client_id")] = _product.Credentials.ClientIdentifier;
				query[NeverTranslateClass.NeverTranslate("returnTo")] = signOutRedirectUri?.ToString();
				uriBuilderSignOut.Query = query.ToString();
				if (!String.IsNullOrEmpty(uriBuilderSignOut.Uri.AbsolutePath))
				{
					_browser.OpenNewWindow(uriBuilderSignOut.Uri);
				}
			}
			return true;
		}

		public async Task<bool> UnlockProductFromKeyAsync(string key)
		{
			Log.Info(HelpersImpl.MaskedKey(key));

			// The unlock runs on the thread pool. On success the trial display is refreshed before
			// OnSuccessfulKeyEntry decides whether the window closes.
			if (await Task.Run(() => _unlocker.UnlockThreadSafe(key, UnlockContext.Other)))
			{
				_identityWindow.Window?.UpdateTrial(_profile.TrialLength, _profile.TrialDaysLeft, _profile.TrialIsExtended, _profile.TrialDaysLeft <= 0);
				return OnSuccessfulKeyEntry(key);
			}

			// license was cleared because license was of an earlier version
			if (!String.IsNullOrEmpty(_profile.License.ProductVersion) && (_profile.License.ProductVersion != NeverTranslateClass.NeverTranslate("0.0.0")))
			{
				// ReSharper disable once PossibleNullReferenceException
				var pvm = new BrandedMessageViewModel {Title = IdentityProductSDK.CouldNotFindKeyTitle};
				pvm.ProductVm.Copy(_product);
				pvm.Message = string.Format(CultureInfo.CurrentCulture, IdentityProductSDK.KeyEnteredForPrevVersion,
					_product.Name, _profile.License.ProductVersion, _provider.GetUpgradeCenterLink(), _provider.GetPreviousVersionDownloadLink());
				// ReSharper disable once PossibleNullReferenceException
				_messageWindow.Window.ViewModel = pvm;
				// ReSharper disable once PossibleNullReferenceException
				_messageWindow.Window.ShowModal();
				_profile.License.Clear();
			}

			return false;
		}

		public void UnlockProductRequest(IdentityViewModel pvm)
		{
			(pvm ?? InitializeIdentityViewModel()).CurrentViewState = global::UI.ViewModel.LicensingUIViewStates.ViewState.MinimalKeyEntry;
		}

		public bool UnlockThreadSafe(string key, UnlockContext unlockContext)
		{

			return false;
		}

		public bool Activate(string accessToken, string obsadexId)
		{
			return true;
		}

		public bool TrialReset()
		{
			// Reached from the view models when the special key "reset" is entered; on success the
			// open window's trial display is refreshed.
			Log.Info(NeverTranslateClass.NeverTranslate("User has entered special trial reset \"reset\""));
			if (_trialManager.TrialReset())
			{
				_identityWindow.Window?.UpdateTrial(_profile.TrialLength, _profile.TrialDaysLeft, _profile.TrialIsExtended, _profile.TrialDaysLeft <= 0);
				return true;
			}

			return false;
		}

		public bool ExtendTrial()
		{
			// A missing trial manager counts as failure. A successful extension refreshes the
			// window and then closes it.
			if (_trialManager == null || !_trialManager.ExtendTrial())
				return false;

			UpdateIdentityWindow();
			_identityWindow.Shutdown(Outcome.Ok);
			return true;
		}

		public void OnTrialWelcomeComplete()
		{ }

		/// <summary>
		/// Unless the product name contains the given literal, a signed-in user or one with no
		/// trial days left has the account and identity windows closed first. Key polling is
		/// re-enabled in all cases before the call is forwarded.
		/// </summary>
		public void Purchase()
		{
			if (!_product.Name.Contains("Camtasia") && (_profile.IsSignedIn || (_profile.TrialDaysLeft <= 0)))
			{
				HideWindow(global::Services.WindowEnum.Account);
				_identityWindow.Shutdown(Outcome.Error);
			}
			_profile.KeyPollingDisabled = false;
			_userAction?.Purchase();
		}

		public void ShowMyAccount()
		{
			_userAction?.ShowMyAccount();
		}

		public void Subscribe()
		{
			_userAction?.Subscribe();
		}

		public void ContactUs()
		{
			_userAction?.ContactUs();
		}

		public void GiveFeedback()
		{
			_userAction?.GiveFeedback();
		}

		public void LearnWhereToFindYourSoftwareKey()
		{
			_userAction?.LearnWhereToFindYourSoftwareKey();
		}

		public void Tutorial()
		{
			_userAction?.Tutorial();
		}

		/// <summary>
		/// Ignores the code when no identity window is open or the user cancelled. The
		/// environment-variable path copies a debug token, clears the variable for this process and
		/// skips the StartTrial and IdentitySignIn tracker steps. The normal path exchanges the
		/// code using the stored redirect URI and current verifier.
		/// </summary>
		public async Task  CompleteAuthenticationAsync(String authorizationCode)
		{
			if (!_identityWindow.HasWindow || (_identityWindow.HasWindow && _identityWindow.Window.ModalResult == Outcome.Cancel))
			{
				Log.Verbose(NeverTranslateClass.NeverTranslate("Access token was retrieved but user cancelled sign-in"));
				return;
			}
			InvokeOnMainThread(() =>
			{
				_signInControl?.BeginUpdate();
				_accountListener?.OnSignInAuthenticated();
			});

			var codeVerifier = _pkceGenerator.CurrentCodeVerifier;
			if (UsingSnagitEnvironmentVariableAccessToken())
			{
				_profile.Token.Copy(_server.GetDebugEnvironmentToken(TokenConstants.SnagitAccessTokenEnvVariable));
				//Remove environment variable from memory so we do not continue swapping tokens
				Environment.SetEnvironmentVariable(TokenConstants.SnagitAccessTokenEnvVariable, null);
				await OnAccessTokenRetrieved();
				return;
			}
			else
			{
				await RetrieveAccessTokenAsync(authorizationCode, _redirectUri, codeVerifier);
			}

			// Opens the StartTrial state; StartTrial ends it.
			_trialWelcomeTracker?.AddState(NeverTranslateClass.NeverTranslate("StartTrial"));

			_trialWelcomeTracker?.EndState(NeverTranslateClass.NeverTranslate("IdentitySignIn"));					
		}


		/// <summary>
		/// Creates the tracker if needed, so ending the state works even without a prior welcome
		/// window. The listener here is called without a null check.
		/// </summary>
		public void StartTrial()
		{
			if (_trialWelcomeTracker == null)
			{
				_trialWelcomeTracker = new TrialWelcomeTracker();
			}

			_trialWelcomeTracker.EndState(NeverTranslateClass.NeverTranslate("StartTrial"));

			_profile.TrialIsStarted = true;
			_accountListener.OnStartedTrial();
		}

		public void ShowIdentityWindowAtStartUp()
		{
			// The view state controller chooses the window from the profile.
			var viewStateToDisplay = _viewStateController.StartUpWindowType();
			// None means nothing is shown at startup; any other value must have an entry in
			// WindowExhibitor.
			if(viewStateToDisplay != global::Services.WindowEnum.None)
				WindowExhibitor[viewStateToDisplay]();
		}

		// ReSharper disable once AutoPropertyCanBeMadeGetOnly.Local
		public bool EnabledLimitedAccess { get; private set; }

		/// <summary>
		/// True only when Settings targets the live server and the user-level access-token variable
		/// is non-empty; SignInAsync then skips the browser.
		/// </summary>
		private bool UsingSnagitEnvironmentVariableAccessToken()
		{
			return (Settings.Server == AccountController.ServerEnum.Live &&
				!String.IsNullOrEmpty(Environment.GetEnvironmentVariable(TokenConstants.SnagitAccessTokenEnvVariable, EnvironmentVariableTarget.User)));
		}
		
		/// <summary>
		/// Static and shared; GetServerAccessForTokenRetrieval replaces it before each wait, and
		/// RetrieveAccessTokenAsync sets it.
		/// </summary>
		private static AutoResetEvent _signInCompletionEvent = new AutoResetEvent(false);
	}
}
