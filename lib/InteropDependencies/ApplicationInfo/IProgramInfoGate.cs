/*
 * An interface declaring no members, so it demands nothing of implementers.
 */
namespace InteropDependencies.ApplicationInfo
{
    public interface IProgramInfoGate
    {
    }
}
