/*
 * An enum with no named members; Question uses it for its correct and incorrect actions.
 */
namespace InteropDependencies.PropertiesPanel
{
    public enum FeedbackAction
    {
    }
}
