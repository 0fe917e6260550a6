/*
 * Describes the selected transition: its name, its selection state, its trimmed-content, reverse
 * and bypass flags, and string attributes.
 */
using System;
using System.Collections.Generic;

namespace InteropDependencies.PropertiesPanel
{
    public class TransitionSelectionArgs : EventArgs
    {
        public string TransitionName { get; set; }
        public bool TransitionSelected { get; set; }
        public bool ShowUseTrimmedContentCheckBox { get; set; }
        public bool UseTrimmedContent { get; set; }
        public bool IsReversed { get; set; }
        public bool IsBypassed { get; set; }
        /// <summary>
        /// Unlike the list fields in other payloads, this starts null, so readers must check it.
        /// </summary>
        public Dictionary<string, string> AttributeValues { get; set; }
    }
}
