/*
 * Declares no members, so an implementer takes on nothing by adopting it.
 */
namespace InteropDependencies.QuickProperties
{
    public interface IQuickPropertyEditorQuickProperty
    {
    }
}
