/*
 * Holds flags describing the current timeline selection, its markers and its transition, and
 * counts selected effects and behaviors by name. An implementation takes selection data through
 * the three Update methods, and listeners subscribe to SelectionStateUpdated.
 */
using System;
using System.Collections.ObjectModel;
using InteropDependencies.PropertiesPanel;
using WPFCommonFiles.Transitions.Data;

namespace WPFCommonFiles.Interfaces
{
    /// <summary>
    /// What is selected on the editor's timeline.
    /// </summary>
    public interface ITimelineSelectionState
    {
        event EventHandler SelectionStateUpdated;
        bool Multiselect { get; set; }
        bool GroupSelected { get; set; }
        bool AnnotationSelected { get; set; }
        bool VisualMediaSelected { get; set; }
        bool AudioMediaSelected { get; set; }
        bool UnsupportedMediaSelected { get; set; }
        bool CursorPathEffectOnlySelected { get; set; }
        bool PlaceholderMediaSelected { get; set; }
        bool MediaWithQuickPropertiesSelected { get; set; }
        bool MarkerSelected { get; set; }
        /// <summary>
        /// Get-only: callers change the contents and watch its change notifications, but cannot
        /// replace the collection through this interface.
        /// </summary>
        ObservableCollection<IMarkerViewModel> SelectedMarkers { get; }
        Transition Transition { get; set; }
        bool TransitionSelected { get; set; }
        string TransitionName { get; set; }
        /// <summary>
        /// Counts selected effects whose name matches; NumBehaviorsWithName does the same for
        /// behaviors.
        /// </summary>
        int NumEffectsWithName(string effectName);
        int NumBehaviorsWithName(string behaviorName);
        void UpdateEffectSelectionProperties(EffectSelectionArgs args);
        void UpdateBehaviorSelectionProperties(EffectSelectionArgs args);
        void UpdateQuizSelectionProperties(QuizSelectionArgs args);
    }
}
