/*
 * Contract for the identity window: it takes sign-in and trial details, can be brought to the
 * front, and runs actions on its own UI thread.
 */
using System;

namespace Identity.Product.UI.Interfaces.Window
{
    public interface IIdentity : IWindow
    {
        void Update(bool signedIn, bool trialExpired, string displayName, string emailAddress, string profilePictureUrl);
        void UpdateTrial(int trialLength, int trialDaysLeft, bool trialIsExtended, bool trialExpired);
        void BringToFront();
        void InvokeOnMainThread(Action action);
    }
}
