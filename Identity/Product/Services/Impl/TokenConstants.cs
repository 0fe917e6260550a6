/*
 * Shared constant that names an environment variable for an access token.
 */
namespace Identity.Product.Services.Impl
{
    internal static class TokenConstants
    {
        public const string SnagitAccessTokenEnvVariable = "OBSADEX_ACCESS_TOKEN";
    }
}
