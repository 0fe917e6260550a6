using System.Collections.Generic;

namespace WPFPropertiesPanel.ViewModel.Transitions
{
    public interface ITransitionsViewModel
    {
        bool ShowUseTrimmedContentCheckBox { get; set; }
        bool UseTrimmedContent { get; set; }
        bool IsReversed { get; set; }
        bool IsBypassed { get; set; }
        /// <summary>
        /// Attributes arrive as name-to-value strings.
        /// </summary>
        void UpdateTransitionAttributes(Dictionary<string, string> attributeValues);
    }
}
