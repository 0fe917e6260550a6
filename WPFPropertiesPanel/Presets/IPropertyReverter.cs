namespace WPFPropertiesPanel.Presets
{
    public interface IPropertyReverter
    {
        /// <summary>
        /// Reverts every property of the named effect on the selection.
        /// </summary>
        void RevertEffect(string effectName);
    }
}
