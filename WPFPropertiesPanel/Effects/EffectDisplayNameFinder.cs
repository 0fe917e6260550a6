using System.Text.RegularExpressions;

namespace WPFPropertiesPanel.Effects
{
    public static class EffectDisplayNameFinder
    {
        /// <summary>
        /// Splits a model name at its words, e.g. "MotionBlur" becomes "Motion Blur".
        /// </summary>
        public static string FromModelName(string modelName)
        {
            return modelName == null ? string.Empty : Regex.Replace(modelName, "(?<=[a-z0-9])(?=[A-Z])", " ");
        }
    }
}
