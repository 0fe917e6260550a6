/*
 * Exposes a control command combiner through a get-only property.
 */
using InteropDependencies.Project;

namespace WPFCommonFiles.Interfaces
{
    public interface IControlCommandCombinerProvider
    {
        IControlCommandCombiner ControlCommandCombiner { get; }
    }
}
