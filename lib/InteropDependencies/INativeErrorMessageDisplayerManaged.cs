/*
 * An interface with no members, so implementing it adds no obligations.
 */
namespace InteropDependencies
{
    public interface INativeErrorMessageDisplayerManaged
    {
    }
}
