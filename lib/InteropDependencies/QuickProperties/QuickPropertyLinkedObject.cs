/*
 * A class with no members; an instance carries no data.
 */
namespace InteropDependencies.QuickProperties
{
    public class QuickPropertyLinkedObject
    {
    }
}
