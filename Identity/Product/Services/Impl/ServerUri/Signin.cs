/*
 * Singleton that resolves authorize against the settings server address.
 */
namespace Identity.Product.Services.Impl.ServerUri
{
    internal sealed class Signin : ServerUriBase
    {
        public static readonly Signin Instance = new Signin();

        private Signin() : base("authorize")
        {
        }
    }
}
