/*
 * Maps a transition attribute's internal name to display text for a WPF binding. Known names are
 * looked up in a fixed table to get a resource key, and GetResourceString turns that key into
 * text. Unknown names pass through unchanged. Non-string values give
 * DependencyProperty.UnsetValue, so the binding uses its fallback or default value. ConvertBack
 * also returns UnsetValue, so edits never flow back to the source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Data;
using NeverTranslateNS;
using WPFElementsRes.Properties;

namespace WPFPropertiesPanel.Transitions
{
    public class TransitionAttributeNameConverter : IValueConverter
    {
        /// <summary>
        /// The lookup delegate can be replaced. The setter rejects null, so Convert never calls a
        /// null delegate.
        /// </summary>
        public Func<string, string> GetResourceString
        {
            get { return _getResourceString; }
            set
            {
                _getResourceString = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        /// <summary>
        /// By default keys resolve through the generated resource manager.
        /// ResourceManager.GetString returns null for a key it lacks, so a table entry pointing at
        /// a missing resource would display nothing.
        /// </summary>
        private Func<string, string> _getResourceString = Resources.ResourceManager.GetString;

        /// <summary>
        /// Keys match with the default case-sensitive comparer, so "offset.x" would not match. Both
        /// "Number" and "NumBlinds" share the Count label. For example, "Random" maps to
        /// IDS_TransitionAttribute_Randomize, and that key resolves to its localized text.
        /// </summary>
        private static readonly Dictionary<string, string> _stringTable =
            new Dictionary<string, string>
            {
                {NeverTranslateClass.NeverTranslate("Color"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Color")},
                {NeverTranslateClass.NeverTranslate("Columns"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Columns")},
                {NeverTranslateClass.NeverTranslate("FlipX"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_FlipX")},
                {NeverTranslateClass.NeverTranslate("Number"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Count")},
                {NeverTranslateClass.NeverTranslate("NumBlinds"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Count")},
                {NeverTranslateClass.NeverTranslate("Offset.x"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_OffsetX")},
                {NeverTranslateClass.NeverTranslate("Offset.y"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_OffsetY")},
                {NeverTranslateClass.NeverTranslate("Random"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Randomize")},
                {NeverTranslateClass.NeverTranslate("Rows"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Rows")},
                {NeverTranslateClass.NeverTranslate("Size"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Size")},
                {NeverTranslateClass.NeverTranslate("Width"), NeverTranslateClass.NeverTranslate("IDS_TransitionAttribute_Width")}
            };

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string attributeName)
            {
                if (_stringTable.TryGetValue(attributeName, out var resourceKey))
                {
                    return GetResourceString(resourceKey);
                }

                // A name missing from the table is shown raw rather than blank, so new attributes
                // remain readable before a mapping is added.
                return attributeName;
            }
            // This covers null and any non-string input.
            return DependencyProperty.UnsetValue;
        }

        [ExcludeFromCodeCoverage]
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
