/*
 * The derived flags are computed from the stored objects on each read, so revoking or copying into
 * the token changes IsSignedIn at once.
 */
namespace Identity.Product.Services.Model
{
    /// <summary>
    /// The signed-in user, their token and the product's licence and trial figures, which the host fills.
    /// </summary>
    public class UserProfile
    {
        public Token Token { get; set; } = new Token();
        public User User { get; set; } = new User();
        public License License { get; set; } = new License();
        public Survey Survey { get; set; } = new Survey();
        public string DefaultProfileName { get; set; } = "default";
        public bool HasAccount { get; set; }
        public bool KeyPollingDisabled { get; set; }
        public int TrialLength { get; set; }
        public int TrialDaysLeft { get; set; }
        public bool TrialIsExtended { get; set; }
        public bool TrialIsStarted { get; set; }

        public bool IsSignedIn => !string.IsNullOrEmpty(Token.AccessToken);
        public bool RefreshableToken => !string.IsNullOrEmpty(Token.RefreshToken);
        public bool IsRegistered => License.KeyRegistered;
        /// <summary>
        /// Zero or fewer days left counts as expired, so TrialDaysLeft 0 already gives true.
        /// </summary>
        public bool TrialExpired => TrialDaysLeft <= 0;

        /// <summary>
        /// The token is cleared in place while the user and survey are replaced; the licence,
        /// account flag and trial figures stay as they are.
        /// </summary>
        public void OnSignOut()
        {
            Token.Revoke();
            User = new User();
            Survey = new Survey();
        }
    }
}
