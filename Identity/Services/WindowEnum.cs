/*
 * Enumerates the account, registration and trial windows as integer-backed values.
 */
using System.Windows;
using Services;
using System.Windows.Threading;
using Identity.Product.Services.Model;

namespace Services
{
    public enum WindowEnum
    {
        /// <summary>
        /// Value zero, so the default for any unset WindowEnum.
        /// </summary>
        None,
        Account,
        Registration,
        SoftwareKey,
        TrialReminder,
        TrialWelcome,
        WaitingForSignInWindow,
        SignedInWelcome,
        TrialEnded,
        TrialExpired
    }
}
