namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Service the effect sections hand to their views for modifying effects.
    /// </summary>
    public interface IEffectModifier
    {
    }
}
