/*
 * Singleton that gives the settings server address itself, because its path is empty.
 */
namespace Identity.Product.Services.Impl.ServerUri
{
    internal sealed class MyAccount : ServerUriBase
    {
        public static readonly MyAccount Instance = new MyAccount();

        private MyAccount() : base("")
        {
        }
    }
}
