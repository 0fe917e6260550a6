/*
 * Outcome a window closes with; Initial means that no outcome has been set yet.
 */
namespace Identity.Product.UI
{
    public enum Outcome
    {
        Initial,
        Ok,
        Cancel,
        Error,
        Refused
    }
}
