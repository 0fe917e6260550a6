/*
 * Selects which part of a callout ChangeAnnotationColorProperty on IPropertiesPanel recolours.
 */
namespace InteropDependencies.Annotations
{
    public enum CalloutPropertyType
    {
        COLOR,
        Fill,
        Border,
        BorderColor
    }
}
