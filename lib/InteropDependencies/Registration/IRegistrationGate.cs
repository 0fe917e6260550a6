/*
 * Offers one call that resets a trial and reports success as a bool.
 */
namespace InteropDependencies.Registration
{
    public interface IRegistrationGate
    {
        bool ResetTrial();
    }
}
