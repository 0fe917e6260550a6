/*
 * Provides the header bar of a properties panel section, with its title, button flags, commands,
 * expansion and bypass state exposed as dependency properties for XAML binding. Its only computed
 * value, TitleWithNumEffectsAffected, joins Title with a count that the bound timeline selection
 * state gives for the bound effect definition. Changes to Title, TitleExtension or EffectDef go
 * through a shared metadata callback. A change of TimelineSelectionState moves a subscription to
 * that state's SelectionStateUpdated event. Both paths end by raising PropertyChanged for the
 * computed title so that bindings read it again, while the other properties are only stored and
 * returned.
 */
using InteropDependencies.Effects;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NeverTranslateNS;
using WPFCommonFiles.Interfaces;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    /// <summary>
    /// Header for a properties panel section. Bound through dependency properties, it raises
    /// PropertyChanged for the derived TitleWithNumEffectsAffected, which WPF cannot track on its
    /// own.
    /// </summary>
    public class BaseSectionHeaderControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Dependency properties notify bindings through WPF's own property system, so in this
        /// class this event only has to carry the name of the computed title, which is a plain CLR
        /// property.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Being protected, it can also be called from derived header classes. The null check skips
        /// the raise when nothing is subscribed, since invoking a null delegate would throw.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// The empty-string default means an unbound header still composes a title, which is just
        /// the count suffix, or empty when the count is one or less.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(string.Empty, OnBindingChanged));

        /// <summary>
        /// With the default null, the computed title returns plain Title until a state object is
        /// bound.
        /// </summary>
        public static readonly DependencyProperty TimelineSelectionStateProperty =
            DependencyProperty.Register(nameof(TimelineSelectionState), typeof(ITimelineSelectionState), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(null, OnTimelineSelectionStateChanged));

        public static readonly DependencyProperty TitleExtensionProperty =
            DependencyProperty.Register(nameof(TitleExtension), typeof(string), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(string.Empty, OnBindingChanged));

        /// <summary>
        /// Defaults to true, unlike the delete and collapse button flags, which default to false,
        /// so the revert button shows unless the flag is turned off.
        /// </summary>
        public static readonly DependencyProperty HasRevertButtonProperty =
            DependencyProperty.Register(nameof(HasRevertButton), typeof(bool), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(true));

        public static readonly DependencyProperty RevertCommandProperty =
            DependencyProperty.Register(nameof(RevertCommand), typeof(ICommand), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(null));

        public static readonly DependencyProperty HasDeleteButtonProperty =
            DependencyProperty.Register(nameof(HasDeleteButton), typeof(bool), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(false));

        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register(nameof(DeleteCommand), typeof(ICommand), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(null));

        /// <summary>
        /// The computed title reads Category and ModelName from this value, so changing it runs the
        /// shared refresh callback.
        /// </summary>
        public static readonly DependencyProperty EffectDefProperty =
            DependencyProperty.Register(nameof(EffectDef), typeof(EffectDef), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(null, OnBindingChanged));

        /// <summary>
        /// This has no change callback and nothing here toggles it, so it changes only when a
        /// binding or caller sets it.
        /// </summary>
        public static readonly DependencyProperty IsPropertiesExpandedProperty =
            DependencyProperty.Register(nameof(IsPropertiesExpanded), typeof(bool), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(false));

        public static readonly DependencyProperty HasCollapseButtonProperty =
            DependencyProperty.Register(nameof(HasCollapseButton), typeof(bool), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(false));

        public static readonly DependencyProperty CollapseCommandProperty =
            DependencyProperty.Register(nameof(CollapseCommand), typeof(ICommand), typeof(BaseSectionHeaderControl),
                new PropertyMetadata(null));

        /// <summary>
        /// The fully qualified type is the same ICommand used by the other command properties.
        /// </summary>
        public static readonly DependencyProperty SetBypassAttributeValuesCommandProperty =
            DependencyProperty.Register(nameof(SetBypassAttributeValuesCommand), 
                typeof(System.Windows.Input.ICommand), typeof(BaseSectionHeaderControl), 
                new PropertyMetadata(null));

        /// <summary>
        /// Stored only. Nothing here links this flag to SetBypassAttributeValuesCommand.
        /// </summary>
        public static readonly DependencyProperty IsBypassedProperty =
            DependencyProperty.Register(nameof(IsBypassed), 
                typeof(bool), typeof(BaseSectionHeaderControl), 
                new PropertyMetadata(false));

        /// <summary>
        /// The Collapsed default hides the bypass switch unless a binding supplies another
        /// Visibility.
        /// </summary>
        public static readonly DependencyProperty BypassSwitchVisibilityProperty =
            DependencyProperty.Register(nameof(BypassSwitchVisibility), typeof(Visibility),
                typeof(BaseSectionHeaderControl),
                new PropertyMetadata(Visibility.Collapsed));

        /// <summary>
        /// Shared change callback for Title, TitleExtension and EffectDef; each of them can alter
        /// the composed title.
        /// </summary>
        private static void OnBindingChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ((BaseSectionHeaderControl) sender).OnBindingChanged();
        }

        /// <summary>
        /// Makes bindings re-read TitleWithNumEffectsAffected after any input it depends on has
        /// changed.
        /// </summary>
        private void OnBindingChanged()
        {
            OnPropertyChanged(nameof(TitleWithNumEffectsAffected));
        }

        /// <summary>
        /// A raise of SelectionStateUpdated may mean the counts have changed, so the computed title
        /// is read again.
        /// </summary>
        private void OnSelectionStateUpdated(object sender, System.EventArgs e) => OnBindingChanged();

        public string Title
        {
            get => (string) GetValue(TitleProperty);
            // WPF bindings and styles call SetValue directly and skip this setter, so the metadata
            // callback is what refreshes the computed title for bound changes.
            set
            {
                SetValue(TitleProperty, value);
                // Setting the CLR wrapper also notifies here, but the metadata callback already
                // does so, so a XAML or code set raises the notification twice.
                OnPropertyChanged(nameof(TitleWithNumEffectsAffected));
            }
        }
        
        /// <summary>
        /// The header listens to the current state object only; a replaced state loses its handler.
        /// </summary>
        private static void OnTimelineSelectionStateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var headerControl = (BaseSectionHeaderControl)sender;
            // The pattern match also skips a null old value, as on the first assignment.
            if (e.OldValue is ITimelineSelectionState oldState)
            {
                oldState.SelectionStateUpdated -= headerControl.OnSelectionStateUpdated;
            }
            // At this point the property already returns the new value, so this subscribes to the
            // incoming state.
            if (headerControl.TimelineSelectionState != null)
            {
                // WPF does not call the change callback when the new value equals the old one, so
                // setting the same state object again does not add a second subscription.
                headerControl.TimelineSelectionState.SelectionStateUpdated += headerControl.OnSelectionStateUpdated;
            }

            // Refresh also runs when the state becomes null, so the title falls back to plain
            // Title.
            headerControl.OnBindingChanged();
        }

        public ITimelineSelectionState TimelineSelectionState
        {
            get => (ITimelineSelectionState) GetValue(TimelineSelectionStateProperty);
            set => SetValue(TimelineSelectionStateProperty, value);
        }
    
        /// <summary>
        /// Title plus a count suffix, shown only when more than one item shares the effect or
        /// behaviour. A count of 3 gives "Title (3)"; 0 or 1 gives just Title.
        /// </summary>
        public string TitleWithNumEffectsAffected
        {
            get
            {
                // With no selection state or no effect definition there is nothing to count.
                if (TimelineSelectionState == null || EffectDef == null)
                {
                    // This can be the empty string when Title was never set.
                    return Title;
                }

                // Behaviours and effects are counted separately, chosen by the category string,
                // and are matched by ModelName.
                var effectsCount = EffectDef.Category == "categoryBehaviors"
                    ? TimelineSelectionState.NumBehaviorsWithName(EffectDef.ModelName)
                    : TimelineSelectionState.NumEffectsWithName(EffectDef.ModelName);

                // The check is strictly greater than one, so a lone match adds no suffix. The
                // pattern passes through NeverTranslateClass.NeverTranslate before string.Format
                // puts the count into it.
                return Title + (effectsCount > 1
                    ? string.Format(NeverTranslateClass.NeverTranslate(" ({0})"), effectsCount)
                    : string.Empty);
            }
        }

        /// <summary>
        /// TitleExtension triggers the shared refresh callback, but the computed title getter does
        /// not read it.
        /// </summary>
        public string TitleExtension
        {
            get => (string) GetValue(TitleExtensionProperty);
            set => SetValue(TitleExtensionProperty, value);
        }

        public bool HasRevertButton
        {
            get => (bool) GetValue(HasRevertButtonProperty);
            set => SetValue(HasRevertButtonProperty, value);
        }

        public ICommand RevertCommand
        {
            get => (ICommand) GetValue(RevertCommandProperty);
            set => SetValue(RevertCommandProperty, value);
        }

        public bool HasDeleteButton
        {
            get => (bool) GetValue(HasDeleteButtonProperty);
            set => SetValue(HasDeleteButtonProperty, value);
        }

        public ICommand DeleteCommand
        {
            get => (ICommand) GetValue(DeleteCommandProperty);
            set => SetValue(DeleteCommandProperty, value);
        }

        /// <summary>
        /// A null EffectDef makes the computed title fall back to plain Title, whatever the
        /// selection state holds.
        /// </summary>
        public EffectDef EffectDef
        {
            get => (EffectDef) GetValue(EffectDefProperty);
            set => SetValue(EffectDefProperty, value);
        }

        public bool IsPropertiesExpanded
        {
            get => (bool) GetValue(IsPropertiesExpandedProperty);
            set => SetValue(IsPropertiesExpandedProperty, value);
        }

        public bool HasCollapseButton
        {
            get => (bool) GetValue(HasCollapseButtonProperty);
            set => SetValue(HasCollapseButtonProperty, value);
        }

        public ICommand CollapseCommand
        {
            get => (ICommand) GetValue(CollapseCommandProperty);
            set => SetValue(CollapseCommandProperty, value);
        }

        /// <summary>
        /// Stored only, for the header's XAML to bind to. This class never executes it.
        /// </summary>
        public ICommand SetBypassAttributeValuesCommand
        {
            get => (ICommand) GetValue(SetBypassAttributeValuesCommandProperty);
            set => SetValue(SetBypassAttributeValuesCommandProperty, value);
        }

        public bool IsBypassed
        {
            get => (bool) GetValue(IsBypassedProperty);
            set => SetValue(IsBypassedProperty, value);
        }

        /// <summary>
        /// Takes a Visibility value, so a binding sets the switch's visibility as is, without a
        /// bool conversion.
        /// </summary>
        public Visibility BypassSwitchVisibility
        {
            get => (Visibility) GetValue(BypassSwitchVisibilityProperty);
            set => SetValue(BypassSwitchVisibilityProperty, value);
        }
    }
}
