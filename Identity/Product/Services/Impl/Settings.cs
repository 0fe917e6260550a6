using System;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// The server environment in use; the sign-in service's address may be pointed elsewhere with the
    /// IDENTITY_SERVER_ADDRESS environment variable.
    /// </summary>
    internal static class Settings
    {
        public const string ServerAddressVariable = "IDENTITY_SERVER_ADDRESS";

        public static AccountController.ServerEnum Server { get; set; }

        public static Uri ServerAddress
        {
            get
            {
                var address = Environment.GetEnvironmentVariable(ServerAddressVariable);
                if (!string.IsNullOrEmpty(address))
                    return new Uri(address);
                return Server == AccountController.ServerEnum.Staging ? new Uri("https://signin-staging.vendor.example/") : new Uri("https://signin.vendor.example/");
            }
        }
    }
}
