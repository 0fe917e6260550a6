/*
 * Declares nothing, so any class can implement it without adding members.
 */
namespace InteropDependencies.Project
{
    public interface IControlCommandCombiner
    {
    }
}
