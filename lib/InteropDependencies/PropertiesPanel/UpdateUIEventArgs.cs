/*
 * Gathers everything one panel refresh can carry: an argument object for each kind of selection,
 * three dictionaries of loose values keyed by PropertyType, and two PropertyType lists naming the
 * revertable and the indeterminate properties. None of these is initialised, so each starts null
 * and readers need a null check.
 */
using System;
using System.Collections.Generic;
using InteropDependencies.Annotations;
using InteropDependencies.Effects;

namespace InteropDependencies.PropertiesPanel
{
    /// <summary>
    /// One refresh of the panel; each argument group is null when it has nothing to update.
    /// </summary>
    public class UpdateUIEventArgs : EventArgs
    {
        public BasicEventArgs BaseArgs { get; set; }
        public VisualEffectEventArgs EffectArgs { get; set; }
        public AnnotationEventArgs AnnotationArgs { get; set; }
        public TransitionSelectionArgs TransitionSelectionArgs { get; set; }
        public QuizSelectionArgs QuizSelectionArgs { get; set; }
        public MarkerSelectionArgs MarkerSelectionArgs { get; set; }
        public EffectSelectionArgs EffectSelectionArgs { get; set; }
        public List<BehaviorPropertyArgs> BehaviorListArgs { get; set; }
        public AudioEventArgs AudioArgs { get; set; }
        public EaseInOutEventArgs EaseInOutArgs { get; set; }
        /// <summary>
        /// Values are split across three dictionaries by value type, so a reader looks up a
        /// PropertyType in the dictionary that matches the type it expects.
        /// </summary>
        public Dictionary<PropertyType, double> DoubleProperties { get; set; }
        public Dictionary<PropertyType, string> StringProperties { get; set; }
        public Dictionary<PropertyType, int> IntProperties { get; set; }
        public QuizEventArgs QuizArgs { get; set; }
        public EditAllAnimationsEventArgs EditAllAnimationsArgs { get; set; }
        public List<PropertyType> RevertableProperties { get; set; }
        public List<PropertyType> IndeterminateProperties { get; set; }
        public QuickPropertiesEventArgs QuickProperties { get; set; }
        public PlaceholderMediaPropertiesEventArgs PlaceholderMediaProperties { get; set; }
        /// <summary>
        /// The only plain bool here, so it is false rather than null when left unset.
        /// </summary>
        public bool IsEditingText { get; set; }
        public MediaPathEventArgs MediaPathArgs { get; set; }
        public MarkersEventArgs MarkersArgs { get; set; }
        public HotspotEventArgs HotspotArgs { get; set; }
    }
}
