/*
 * Kinds of help link; it declares no members, so only its default value exists.
 */
namespace Identity.Product.UI.Interfaces
{
    public enum AssistanceType
    {
    }
}
