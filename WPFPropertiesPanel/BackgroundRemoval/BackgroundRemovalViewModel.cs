/*
 * Holds what the background-removal properties view uses: the fixed background-removal effect
 * definition, the effect modifier and timeline selection state passed in, and a bypassable-effect
 * view model built from the properties panel.
 */
namespace WPFPropertiesPanel.BackgroundRemoval
{
    using System;

    using InteropDependencies.Effects;
    using InteropDependencies.PropertiesPanel;

    using WPFCommonFiles.Effects;
    using WPFCommonFiles.Interfaces;

    using WPFPropertiesPanel.Effects;

    public class BackgroundRemovalViewModel : IBackgroundRemovalViewModel
    {
        public BackgroundRemovalViewModel(
            IEffectModifier effectModifier, 
            ITimelineSelectionState timelineSelectionState,
            IPropertiesPanel propertiesPanel
            )
        {
            EffectModifier = effectModifier ?? throw new ArgumentNullException("effectModifier");
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException("timelineSelectionState");
            // propertiesPanel is never stored; it is checked here and then used only to build
            // BypassableEffectViewModel.
            if (propertiesPanel == null) throw new ArgumentNullException("propertiesPanel");

            // EffectDef reads only the static EffectCollections.BackgroundRemovalDef, so using it
            // here inside the constructor does not need any other member to be set first.
            BypassableEffectViewModel = new BypassableEffectViewModel(propertiesPanel, EffectDef);
        }

        public EffectDef EffectDef
        {
            get { return EffectCollections.BackgroundRemovalDef; }
        }

        public IEffectModifier EffectModifier { get; }
        public ITimelineSelectionState TimelineSelectionState { get; }
        public IBypassableEffectViewModel BypassableEffectViewModel { get; }
    }
}
