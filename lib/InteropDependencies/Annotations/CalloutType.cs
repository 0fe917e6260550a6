/*
 * Selects which kind of callout the panel's callout change and revert calls act on.
 */
namespace InteropDependencies.Annotations
{
    public enum CalloutType
    {
        CALLOUT_BLUR,
        CALLOUT_HIGHLIGHT,
        RemixCallout,
        RemixShape
    }
}
