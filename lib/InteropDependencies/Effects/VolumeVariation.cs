/*
 * A class with no members; an instance carries no data.
 */
namespace InteropDependencies.Effects
{
    public class VolumeVariation
    {
    }
}
