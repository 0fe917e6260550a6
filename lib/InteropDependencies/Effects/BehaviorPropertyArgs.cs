/*
 * An empty payload; UpdateUIEventArgs.BehaviorListArgs holds a list of these.
 */
namespace InteropDependencies.Effects
{
    public class BehaviorPropertyArgs
    {
    }
}
