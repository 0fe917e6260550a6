/*
 * Where an unlock came from: one key in the cloud, several, or anything else.
 */
namespace Identity.Product.Services.Model
{
    public enum UnlockContext
    {
        Other,
        SingleKeyInCloud,
        MultipleKeysInCloud
    }
}
