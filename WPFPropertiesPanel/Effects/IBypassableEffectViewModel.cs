namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Bypass state of one effect section.
    /// </summary>
    public interface IBypassableEffectViewModel
    {
        bool IsBypassed { get; }

        void UpdateIsBypassed();
    }
}
