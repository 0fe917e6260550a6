/*
 * Abstract and empty, so subclasses supply all content; QuickPropertiesEventArgs holds a list of
 * them.
 */
namespace InteropDependencies.QuickProperties
{
    public abstract class BaseQuickProperty
    {
    }
}
