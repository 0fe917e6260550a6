/*
 * Callbacks for sign-in outcomes, sign-out, scope mismatches, received surveys and a started
 * trial.
 */
namespace Identity.Product.UI.Interfaces
{
    public interface IAccountListener
    {
        void OnSignInAuthenticated();
        void OnSignedIn();
        void OnSignInCanceled();
        void OnSignInError(string message);
        void OnSignInRefused();
        void OnSignedOut();
        void OnScopeMismatch(bool expectedScopeMissing, bool scopeNoLongerNeeded);
        void OnSurveysReceived();
        void OnStartedTrial();
    }
}
