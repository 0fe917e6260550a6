/*
 * Contract for unlocking the product with a key and context, or activating it with an access token
 * and ID.
 */
using Identity.Product.Services.Model;

namespace Identity.Product.UI.Interfaces
{
    public interface IUnlocker
    {
        bool UnlockThreadSafe(string key, UnlockContext unlockContext);
        bool Activate(string accessToken, string obsadexId);
    }
}
