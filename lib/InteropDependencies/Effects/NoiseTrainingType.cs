/*
 * An enum declaring no members, so any value it holds is an unnamed number.
 */
namespace InteropDependencies.Effects
{
    public enum NoiseTrainingType
    {
    }
}
