/*
 * Trial operations: reset, extend, and a hook for the end of the welcome.
 */
namespace Identity.Product.UI.Interfaces
{
    public interface ITrialManager
    {
        bool TrialReset();
        bool ExtendTrial();
        void OnTrialWelcomeComplete();
    }
}
