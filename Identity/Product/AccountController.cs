/*
 * Public entry point that builds the account controller from the product, profile, trial, unlock,
 * listener, content and PKCE collaborators the host supplies. ServerEnum picks the server
 * environment and defaults to Live, and TokenEnum picks which token GetToken returns.
 */
using System;
using Identity.Product.Services.Impl;
using Identity.Product.Services.Interfaces;
using Identity.Product.Services.Model;
using Identity.Product.UI.Controls;
using Identity.Product.UI.Interfaces;

namespace Identity.Product
{
    /// <summary>
    /// Creates the sign-in, key and trial controller with its default server access, key conveyor and windows.
    /// </summary>
    public static class AccountController
    {
        public enum ServerEnum
        {
            Live,
            Staging
        }

        public enum TokenEnum
        {
            Access,
            SignIn
        }

        public static IAccountControllerImpl Create(ProductData product, UserProfile profile, ITrialManager trialManager, IUserAction userAction, IUnlocker unlocker,
            IAccountListener listener, IContentProvider provider, IPkceGenerator pkceGenerator, Func<IntPtr> parentWindowProvider,
            ServerEnum server = ServerEnum.Live, SignInControl signInControl = null, IWindowFactory wndFactory = null, IBrowser browser = null)
        {
            // The arguments are reordered for the constructor, and the two positions given null
            // here cannot be set through Create.
            return new AccountControllerImpl(product, profile, trialManager, userAction, unlocker, listener, provider, signInControl, wndFactory,
                parentWindowProvider, null, server, null, browser, pkceGenerator);
        }
    }
}
