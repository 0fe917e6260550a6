/*
 * Singleton that resolves logout against the settings server address.
 */
namespace Identity.Product.Services.Impl.ServerUri
{
    internal sealed class Signout : ServerUriBase
    {
        public static readonly Signout Instance = new Signout();

        private Signout() : base("logout")
        {
        }
    }
}
