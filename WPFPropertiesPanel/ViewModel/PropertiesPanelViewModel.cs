/*
 * Mirrors the native properties panel's state for the current timeline selection into bindable
 * properties and sends user edits back to it. The constructor null-checks its dependencies and
 * subscribes to panel, loudness, tab, quiz-mediator, editing-state and project-reset events. Each
 * panel update arrives in UpdateUIHandler, which passes its optional argument groups to
 * sub-view-models and to local update methods in a fixed order. Setters for transform, callout and
 * quiz values forward changes to _propertiesPanel, converting percent and degree units, and revert
 * commands ask it to restore values. Marker and quiz collections are reconciled in place by index
 * rather than rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using WPFCommonFiles.DeploymentTool;
using WPFCommonViewModel.Command;
using WPFCommonFiles.EditingState;
using WPFCommonFiles.ViewModel;
using WPFSharedFiles.Extensions;

namespace WPFPropertiesPanel.ViewModel
{
    //PropertiesPanel is pane of usability that has UI elements which when clicked affect the current selected project in the timeline panel
    //these properties include temporal elements such as transitions, animation effects, and behaviors
    //properties also include basic things such as media height, width, and the amount of revertable changes to a selection
    public class PropertiesPanelViewModel : DragAndDropBaseVM, IPropertiesPanelViewModel, WPFCommonFiles.Interfaces.IControlCommandCombinerProvider, WPFPropertiesPanel.Interfaces.IQuizInfoProvider
    {
        /// <summary>
        /// Native panel gateway: it raises the UpdateUI, ThumbnailLoaded and PropertiesPanelReset
        /// events handled here. It also receives the value changes, reverts, thumbnail requests and
        /// quiz edits made from this class.
        /// </summary>
        private readonly InteropDependencies.PropertiesPanel.IPropertiesPanel _propertiesPanel;
        /// <summary>
        /// Within this class it is used only by PreviewQuiz.
        /// </summary>
        public InteropDependencies.IEditorInterop EditorGate { get; }
        private readonly InteropDependencies.ApplicationInfo.IProgramInfoGate _programInfoGate;
        /// <summary>
        /// Raises SelectedTabChanged. UpdateUIHandler passes it each update's BaseArgs, and Clear
        /// resets its manually chosen tab.
        /// </summary>
        public WPFPropertiesPanel.SelectionLogic.ISelectedTabManager SelectedTabManager { get; }
        /// <summary>
        /// Supplies the setter object passed with each change: the PP_EFFECTORS category for
        /// transform values and PP_CALLOUTS for callout values. It also supplies the separate
        /// revert setter passed with every revert call.
        /// </summary>
        private readonly IGetPropertySetterProvider _getPropertySetterProvider;
        /// <summary>
        /// Only its IsPanelOpen flag is used, set to true when focusing a marker name or switching
        /// quiz tabs.
        /// </summary>
        private readonly WPFCommonFiles.IPropertiesPanelVisualState _propertiesPanelVisualStateViewModel;

        /// <summary>
        /// Source of quiz requests from elsewhere: switching the quiz tab and announcing that a new
        /// question is being added.
        /// </summary>
        private readonly WPFCommonFiles.Mediators.IQuizMediator _quizMediator;
        /// <summary>
        /// Shared audio-editing and cursor-tab flags. IsAudioEditing is synchronised both ways with
        /// AudioEditingMode, while IsCursorTabShowing is only written from here.
        /// </summary>
        private readonly WPFCommonFiles.EditingState.IEditingStateSignaller _editingStateSignaller;

        /// <summary>
        /// Rebuilds the quick property view models inside QuickPropertiesViewModel's collection
        /// from each quick-properties update.
        /// </summary>
        private readonly WPFPropertiesPanel.QuickProperties.IQuickPropertyViewModelResolver _quickPropertyViewModelResolver;

        /// <summary>
        /// Shared selection flags that the update methods write on each panel update, plus the
        /// SelectedMarkers collection that marker updates reconcile and thumbnails fill.
        /// </summary>
        public WPFCommonFiles.Interfaces.ITimelineSelectionState TimelineSelectionState { get; }
        public ITimelineLengthViewModel TimelineLengthViewModel { get; }
        public WPFCommonFiles.ProjectEditRate.IProjectRatesProvider ProjectRatesProvider { get; }
        public IHeaderTitleViewModel HeaderTitleViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Annotations.ICalloutSelectionStateViewModel CalloutSelectionStateViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Annotations.IRemixCalloutViewModel RemixCalloutViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Annotations.IRemixArrowAndLineViewModel RemixArrowAndLineViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Annotations.IRemixShapeViewModel RemixShapeViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Transitions.ITransitionsViewModel TransitionsViewModel { get; }
        public WPFPropertiesPanel.Effects.IEffectModifier EffectModifier { get; }
        public WPFCommonFiles.EditAllAnimations.IEditAllAnimationsViewModel EditAllAnimationsViewModel { get; }
        public Theming.Colors.IThemeColorPaletteFactory ThemeColorPaletteFactory { get; }
        public WPFPropertiesPanel.QuickProperties.IQuickPropertiesViewModel QuickPropertiesViewModel { get; }
        public WPFPropertiesPanel.PlaceholderMedia.IPlaceholderMediaPropertiesViewModel PlaceholderMediaPropertiesViewModel { get; }
        public InteropDependencies.Project.IControlCommandCombiner ControlCommandCombiner { get; }
        public WPFCommonFiles.Interfaces.IPropertiesPanelViewChanger PropertiesPanelViewChanger { get; }
        public WPFPropertiesPanel.Presets.IPresetableAnnotationViewModel PresetableAnnotationViewModel { get; }
        public WPFPropertiesPanel.Presets.IPresetableEffectViewModel PresetableEffectViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Behaviors.IBehaviorsViewModel BehaviorsViewModel { get; }
        public ICalloutTextViewModel CalloutTextViewModel { get; }

        public WPFPropertiesPanel.ViewModel.Annotations.KeystrokeCalloutsViewModel KeystrokeCalloutsViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Annotations.SketchMotionViewModel SketchMotionViewModel { get; }
        public WPFPropertiesPanel.ViewModel.Annotations.ISpotlightOrPixelateViewModel SpotlightOrPixelateViewModel { get; }

        public WPFPropertiesPanel.ViewModel.AudioEffects.IAudioCompressionViewModel AudioCompressionViewModel { get; }
        public WPFPropertiesPanel.ViewModel.AudioEffects.INoiseRemovalViewModel NoiseRemovalViewModel { get; }
        public WPFPropertiesPanel.ViewModel.AudioEffects.IAudioEmphasizeViewModel AudioEmphasizeViewModel { get; }

        /// <summary>
        /// Queried before requesting marker thumbnails, which are skipped while playback runs.
        /// </summary>
        private readonly InteropDependencies.Render.IPlayerProvider _playerProvider;

        public WPFPropertiesPanel.CursorPath.ICursorSectionViewModel CursorSectionViewModel { get; }
        public IAudioPropertiesViewModel AudioPropertiesViewModel { get; }

        public WPFPropertiesPanel.Effects.IPropertiesPanelVisualEffectsViewModel PropertiesPanelVisualEffectsViewModel { get; }
        public WPFPropertiesPanel.Effects.IPropertiesPanelSourceEffectsViewModel PropertiesPanelSourceEffectsViewModel { get; }


        /// <summary>
        /// Its Transitions list is searched by name to resolve the selected transition object.
        /// </summary>
        private readonly WPFCommonFiles.Transitions.Data.ITransitionManager _transitionManager;

        private bool _updatingUI;
        public bool UpdatingUI
        {
            get { return _updatingUI; }
            set
            {
                SetProperty(ref _updatingUI, value);
            }
        }

        /// <summary>
        /// Kept in model order by UpdateQuizProperties, which updates, trims or appends items by
        /// index. MoveItems and the question indices rely on that order.
        /// </summary>
        public ObservableCollection<QuizQuestion> Questions { get; } = new ObservableCollection<QuizQuestion>();

        /// <summary>
        /// Each dependency is stored right after its null check, and events are subscribed as soon
        /// as their source is stored. A null argument later in the list therefore throws
        /// ArgumentNullException after some handlers are already attached to earlier sources.
        /// </summary>
        public PropertiesPanelViewModel(
                          InteropDependencies.PropertiesPanel.IPropertiesPanel propertiesPanel,
                          InteropDependencies.ApplicationInfo.IProgramInfoGate programInfoGate,
                          InteropDependencies.IEditorInterop editorGate,
                          InteropDependencies.LoudnessNormalization.ILoudnessNormalizationGate loudnessNormalizationGate,
                          InteropDependencies.Project.IControlCommandCombiner controlCommandCombiner,
                          WPFCommonFiles.ProjectEditRate.IProjectRatesProvider projectRatesProvider,
                          WPFCommonFiles.EditAllAnimations.IEditAllAnimationsViewModel editAllAnimationsViewModel,
                          WPFPropertiesPanel.ViewModel.Annotations.ICalloutSelectionStateViewModel calloutSelectionStateViewModel,
                          WPFCommonFiles.IPropertiesPanelVisualState propertiesPanelVisualStateViewModel,
                          Theming.Colors.IThemeColorPaletteFactory themeColorPaletteFactory,
                          IGetPropertySetterProvider getPropertySetterProvider,
                          IHeaderTitleViewModel headerTitleViewModel,
                          WPFPropertiesPanel.Effects.IEffectModifier effectModifier,
                          WPFCommonFiles.Interfaces.ITimelineSelectionState timelineSelectionState,
                          ITimelineLengthViewModel timelineLengthViewModel,
                          WPFPropertiesPanel.ViewModel.Annotations.IRemixCalloutViewModel remixCalloutViewModel,
                          WPFPropertiesPanel.ViewModel.Transitions.ITransitionsViewModel transitionsViewModel,
                          WPFPropertiesPanel.QuickProperties.IQuickPropertiesViewModel quickPropertiesViewModel,
                          WPFPropertiesPanel.QuickProperties.IQuickPropertyViewModelResolver quickPropertyViewModelResolver,
                          WPFPropertiesPanel.PlaceholderMedia.IPlaceholderMediaPropertiesViewModel placeholderMediaPropertiesViewModel,
                          WPFPropertiesPanel.SelectionLogic.ISelectedTabManager selectedTabManager,
                          WPFCommonFiles.Interfaces.IPropertiesPanelViewChanger propertiesPanelViewChanger,
                          WPFPropertiesPanel.ViewModel.Annotations.IRemixArrowAndLineViewModel remixArrowAndLineViewModel,
                          WPFPropertiesPanel.ViewModel.Annotations.IRemixShapeViewModel remixShapeViewModel,
                          WPFPropertiesPanel.Presets.IPresetableAnnotationViewModel presetableAnnotationViewModel,
                          WPFPropertiesPanel.Presets.IPresetableEffectViewModel presetableEffectViewModel,
                          WPFPropertiesPanel.ViewModel.Behaviors.IBehaviorsViewModel behaviorsViewModel,
                          ICalloutTextViewModel calloutTextViewModel,
                          WPFCommonFiles.Mediators.IQuizMediator quizMediator,
                          WPFPropertiesPanel.ViewModel.Annotations.KeystrokeCalloutsViewModel keystrokeCalloutsViewModel,
                          WPFPropertiesPanel.ViewModel.AudioEffects.IAudioCompressionViewModel audioCompressionViewModel,
                          WPFPropertiesPanel.ViewModel.AudioEffects.INoiseRemovalViewModel noiseRemovalViewModel,
                          WPFPropertiesPanel.ViewModel.AudioEffects.IAudioEmphasizeViewModel audioEmphasizeViewModel,
                          WPFCommonFiles.EditingState.IEditingStateSignaller editingStateSignaller,
                          WPFPropertiesPanel.ViewModel.Annotations.SketchMotionViewModel sketchMotionViewModel,
                          WPFPropertiesPanel.ViewModel.Annotations.ISpotlightOrPixelateViewModel spotlightOrPixelateViewModel,
                          Prism.Events.IEventAggregator eventAggregator,
                          WPFCommonFiles.Transitions.Data.ITransitionManager transitionManager,
                          InteropDependencies.Render.IPlayerProvider playerProvider,
                          WPFPropertiesPanel.CursorPath.ICursorSectionViewModel cursorSectionViewModel,
                          IAudioPropertiesViewModel audioPropertiesViewModel,
                          WPFPropertiesPanel.Effects.IPropertiesPanelVisualEffectsViewModel propertiesPanelVisualEffectsViewModel,
                          WPFPropertiesPanel.Effects.IPropertiesPanelSourceEffectsViewModel propertiesPanelSourceEffectsViewModel)
        : base()
        {
            _programInfoGate = programInfoGate ?? throw new ArgumentNullException(nameof(programInfoGate));

            EditorGate = editorGate ?? throw new ArgumentNullException(nameof(editorGate));

            _propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
            // UpdateUI is the main inbound path: every selection or property change from the
            // native panel is processed by UpdateUIHandler.
            _propertiesPanel.UpdateUI += UpdateUIHandler;
            _propertiesPanel.ThumbnailLoaded += ThumbnailLoadedHandler;
            // A panel reset and a loudness-normalization change both only re-raise the
            // CanApplyLoudnessNormalization notification. The lambdas ignore sender and arguments.
            _propertiesPanel.PropertiesPanelReset += (_, __) =>
            {
                UpdateCanApplyLoudnessNormalization();
            };

            // This gate is not stored; it is needed only to subscribe below, so it gets an
            // explicit null check instead of the ?? throw form.
            if (loudnessNormalizationGate is null)
            {
                throw new ArgumentNullException(nameof(loudnessNormalizationGate));
            }
            loudnessNormalizationGate.ApplyLoudnessNormalizationChangedEvent += (_, __) =>
            {
                UpdateCanApplyLoudnessNormalization();
            };

            ControlCommandCombiner = controlCommandCombiner ?? throw new ArgumentNullException(nameof(controlCommandCombiner));

            HeaderTitleViewModel = headerTitleViewModel ?? throw new ArgumentNullException(nameof(headerTitleViewModel));

            CalloutSelectionStateViewModel = calloutSelectionStateViewModel ?? throw new ArgumentNullException(nameof(calloutSelectionStateViewModel));
            ProjectRatesProvider = projectRatesProvider ?? throw new ArgumentNullException(nameof(projectRatesProvider));
            EditAllAnimationsViewModel = editAllAnimationsViewModel ?? throw new ArgumentNullException(nameof(editAllAnimationsViewModel));
            _getPropertySetterProvider = getPropertySetterProvider ?? throw new ArgumentNullException(nameof(getPropertySetterProvider));

            EffectModifier = effectModifier ?? throw new ArgumentNullException(nameof(effectModifier));

            ThemeColorPaletteFactory = themeColorPaletteFactory ?? throw new ArgumentNullException(nameof(themeColorPaletteFactory));
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            TimelineLengthViewModel = timelineLengthViewModel ?? throw new ArgumentNullException(nameof(timelineLengthViewModel));
            RemixCalloutViewModel = remixCalloutViewModel ?? throw new ArgumentNullException(nameof(remixCalloutViewModel));
            RemixArrowAndLineViewModel = remixArrowAndLineViewModel ?? throw new ArgumentNullException(nameof(remixArrowAndLineViewModel));
            RemixShapeViewModel = remixShapeViewModel ?? throw new ArgumentNullException(nameof(remixShapeViewModel));
            TransitionsViewModel = transitionsViewModel ?? throw new ArgumentNullException(nameof(transitionsViewModel));
            QuickPropertiesViewModel = quickPropertiesViewModel ?? throw new ArgumentNullException(nameof(quickPropertiesViewModel));
            _quickPropertyViewModelResolver = quickPropertyViewModelResolver ?? throw new ArgumentNullException(nameof(quickPropertyViewModelResolver));
            PlaceholderMediaPropertiesViewModel = placeholderMediaPropertiesViewModel ?? throw new ArgumentNullException(nameof(placeholderMediaPropertiesViewModel));
            SelectedTabManager = selectedTabManager ?? throw new ArgumentNullException(nameof(selectedTabManager));
            // Tab changes drive AudioEditingMode and CursorTabShowing through
            // SelectedTabChangedEventHandler.
            SelectedTabManager.SelectedTabChanged += SelectedTabChangedEventHandler;
            _propertiesPanelVisualStateViewModel = propertiesPanelVisualStateViewModel ?? throw new ArgumentNullException(nameof(propertiesPanelVisualStateViewModel));
            PropertiesPanelViewChanger = propertiesPanelViewChanger ?? throw new ArgumentNullException(nameof(propertiesPanelViewChanger));
            PresetableAnnotationViewModel = presetableAnnotationViewModel ?? throw new ArgumentNullException(nameof(presetableAnnotationViewModel));
            PresetableEffectViewModel = presetableEffectViewModel ?? throw new ArgumentNullException(nameof(presetableEffectViewModel));
            BehaviorsViewModel = behaviorsViewModel ?? throw new ArgumentNullException(nameof(behaviorsViewModel));
            CalloutTextViewModel = calloutTextViewModel ?? throw new ArgumentNullException(nameof(calloutTextViewModel));
            KeystrokeCalloutsViewModel = keystrokeCalloutsViewModel ?? throw new ArgumentNullException(nameof(keystrokeCalloutsViewModel));
            SketchMotionViewModel = sketchMotionViewModel ?? throw new ArgumentNullException(nameof(sketchMotionViewModel));
            SpotlightOrPixelateViewModel = spotlightOrPixelateViewModel ?? throw new ArgumentNullException(nameof(spotlightOrPixelateViewModel));
            AudioCompressionViewModel = audioCompressionViewModel ?? throw new ArgumentNullException(nameof(audioCompressionViewModel));
            NoiseRemovalViewModel = noiseRemovalViewModel ?? throw new ArgumentNullException(nameof(noiseRemovalViewModel));
            AudioEmphasizeViewModel = audioEmphasizeViewModel ?? throw new ArgumentNullException(nameof(audioEmphasizeViewModel));
            _playerProvider = playerProvider ?? throw new ArgumentNullException(nameof(playerProvider));

            _quizMediator = quizMediator ?? throw new ArgumentNullException(nameof(quizMediator));
            // Quiz mediator requests are handled by switching tabs or by marking that the next
            // quiz update adds a question.
            _quizMediator.SwitchQuizTabRequested += _quizMediator_SwitchQuizTabRequested;
            _quizMediator.AddNewQuestionRequested += _quizMediator_AddNewQuestionRequested;

            _editingStateSignaller = editingStateSignaller ?? throw new ArgumentNullException(nameof(editingStateSignaller));
            // Keeps AudioEditingMode in step when another party changes the shared audio-editing
            // flag.
            _editingStateSignaller.IsAudioEditingChanged += EditingStateSignaller_IsAudioEditingChanged;
            AudioPropertiesViewModel = audioPropertiesViewModel ?? throw new ArgumentNullException(nameof(audioPropertiesViewModel));

            // Like the loudness gate, the aggregator is used only for the subscription below and
            // is not stored.
            if (eventAggregator is null)
            {
                throw new ArgumentNullException(nameof(eventAggregator));
            }

            // Clear runs whenever a ResetToDefaultProjectStateEvent is published, resetting the
            // manual tab choice and the audio compression state.
            eventAggregator.GetEvent<WPFCommonFiles.Events.ResetToDefaultProjectStateEvent>().Subscribe(Clear);
            _transitionManager = transitionManager ?? throw new ArgumentNullException(nameof(transitionManager));

            CursorSectionViewModel = cursorSectionViewModel ?? throw new ArgumentNullException(nameof(cursorSectionViewModel));

            PropertiesPanelVisualEffectsViewModel = propertiesPanelVisualEffectsViewModel ?? throw new ArgumentNullException(nameof(propertiesPanelVisualEffectsViewModel));
            PropertiesPanelSourceEffectsViewModel = propertiesPanelSourceEffectsViewModel ?? throw new ArgumentNullException(nameof(propertiesPanelSourceEffectsViewModel));
        }

        /// <summary>
        /// Copies the signaller's flag into AudioEditingMode. That setter writes back to the
        /// signaller only when the value actually changed, so an echo from the signaller ends after
        /// one round.
        /// </summary>
        private void EditingStateSignaller_IsAudioEditingChanged(object sender, EventArgs e)
        {
            AudioEditingMode = _editingStateSignaller.IsAudioEditing;
        }

        /// <summary>
        /// Turned off by UpdateBasicProperties when the selection carries captions with at least
        /// one effect, and turned on otherwise.
        /// </summary>
        private bool _showVisualMediaProperties = false;
        public bool ShowVisualMediaProperties
        {
            get { return _showVisualMediaProperties; }
            set
            {
                SetProperty(ref _showVisualMediaProperties, value);
            }
        }

        /// <summary>
        /// Set by tab changes and by the signaller. It is the source side of the two-way link with
        /// IsAudioEditing.
        /// </summary>
        private bool _audioEditingMode = false;
        public bool AudioEditingMode
        {
            get { return _audioEditingMode; }
            set
            {
                // SetProperty returns false for an unchanged value, so the signaller is written
                // only on a real change. This stops a loop with its IsAudioEditingChanged event.
                if(SetProperty(ref _audioEditingMode, value))
                {
                    _editingStateSignaller.IsAudioEditing = value;
                }
            }
        }

        /// <summary>
        /// Set only from tab changes; the value is pushed one way to the signaller and only when it
        /// changes.
        /// </summary>
        private bool _cursorTabShowing = false;
        public bool CursorTabShowing
        {
            get { return _cursorTabShowing; }
            set
            {
                if(SetProperty(ref _cursorTabShowing, value))
                {
                    _editingStateSignaller.IsCursorTabShowing = value;
                }
            }
        }
    
        /// <summary>
        /// Copied from BaseArgs on each basic-properties update.
        /// </summary>
        private bool _multipleAnnotationsSelected = false;
        public bool MultipleAnnotationsSelected
        {
            get { return _multipleAnnotationsSelected; }
            set
            {
                SetProperty(ref _multipleAnnotationsSelected, value);
            }
        }

        /// <summary>
        /// Maps the tab index to two flags. For example, index 3 gives AudioEditingMode true and
        /// CursorTabShowing false, index 6 gives the reverse, and any other index sets both to
        /// false.
        /// </summary>
        public void SelectedTabChangedEventHandler(object sender, WPFPropertiesPanel.SelectionLogic.SelectedTabChangedEventArgs e)
        {
            AudioEditingMode = e.SelectedTabIndex == 3;
            CursorTabShowing = e.SelectedTabIndex == 6;
        }

        /// <summary>
        /// Handles every panel update. Each argument group is optional and skipped when null, but
        /// the hotspot, preset, tab, panel-opening, cursor and media-path refreshes run on every
        /// call. Basic properties are applied before annotations and revertable flags, because
        /// those later steps read state that UpdateBasicProperties sets from the same event.
        /// </summary>
        private void UpdateUIHandler(object sender, InteropDependencies.PropertiesPanel.UpdateUIEventArgs args)
        {
            if (args.EffectArgs != null)
            {
                PropertiesPanelVisualEffectsViewModel.UpdateEffectProperties(args.EffectArgs);
            }

            // Must precede UpdateAnnotationProperties and UpdateRevertableProperties. Those
            // methods read CalloutSelected and the media width and height revertable flags that
            // this step writes; without BaseArgs they see the previous event's values.
            if (args.BaseArgs != null)
            {
                UpdateBasicProperties(args);
            }

            if (args.AnnotationArgs != null)
            {
                UpdateAnnotationProperties(args.AnnotationArgs);
            }

            if (args.TransitionSelectionArgs != null)
            {
                UpdateTransitionSelectionProperties(args.TransitionSelectionArgs);
            }

            // Quiz selection state is applied only when the quizzing deployment switch is on;
            // otherwise QuizSelectionArgs are ignored.
            if (DeploymentSwitches.IsQuizzingEnabled() && args.QuizSelectionArgs != null)
            {
                TimelineSelectionState.UpdateQuizSelectionProperties(args.QuizSelectionArgs);
            }

            if (args.MarkerSelectionArgs != null)
            {
                UpdateMarkerSelectionProperties(args.MarkerSelectionArgs);
            }

            // Behavior selection and behavior sections are refreshed first, then effect selection,
            // the visible and dynamic visual effects, and the source effects. Bypass states are
            // updated last, after all effect lists from this event are in place.
            if (args.EffectSelectionArgs != null)
            {
                TimelineSelectionState.UpdateBehaviorSelectionProperties(args.EffectSelectionArgs);
                BehaviorsViewModel.PopulateBehaviorSections(args.BehaviorListArgs);

                TimelineSelectionState.UpdateEffectSelectionProperties(args.EffectSelectionArgs);
                PropertiesPanelVisualEffectsViewModel.UpdateVisibleEffects(args.EffectSelectionArgs.EffectsInSelection);
                PropertiesPanelVisualEffectsViewModel.UpdateDynamicEffectProperties(args.EffectSelectionArgs.EffectsInSelection);
                PropertiesPanelSourceEffectsViewModel.UpdateSourceEffects(args.EffectSelectionArgs.SourceEffects);
                PropertiesPanelSourceEffectsViewModel.UpdateSourceEffectProperties(args.EffectSelectionArgs.SourceEffects);

                UpdateBypassableEffects();
            }

            if (args.AudioArgs != null)
            {
                AudioPropertiesViewModel.UpdateAudioProperties(args.AudioArgs);
            }

            if (args.EaseInOutArgs != null)
            {
                PropertiesPanelVisualEffectsViewModel.UpdateEaseInOutProperties(args.EaseInOutArgs);
            }

            // The double, string and int dictionaries are each handled partly here and then passed
            // whole to the visual effects view model.
            if (args.DoubleProperties != null)
            {
                UpdateDoubleProperties(args.DoubleProperties);
            }

            if (args.StringProperties != null)
            {
                UpdateStringProperties(args.StringProperties);
            }

            if (args.IntProperties != null)
            {
                UpdateIntProperties(args.IntProperties);
            }

            // Runs even when no hotspot data is present, receiving the whole argument object.
            PropertiesPanelVisualEffectsViewModel.UpdateHotspotProperties(args);

            if (args.QuizArgs != null)
            {
                UpdateQuizProperties(args.QuizArgs);
            }

            if (args.BehaviorListArgs != null)
            {
                BehaviorsViewModel.UpdateBehaviorProperties(args.BehaviorListArgs);
            }

            // Both presets are recomputed on every update, whatever groups the event carries.
            AudioCompressionViewModel.UpdateVariationPreset();
            PropertiesPanelVisualEffectsViewModel.UpdateBlendingRangePreset();

            if (args.EditAllAnimationsArgs != null)
            {
                EditAllAnimationsViewModel.UpdateEditAllAnimations(args.EditAllAnimationsArgs);
            }

            // Runs after the value groups, so the flags refer to the values just shown.
            // ScaleRevertable also depends on the media size flags set earlier by
            // UpdateBasicProperties.
            if (args.RevertableProperties != null)
            {
                UpdateRevertableProperties(args.RevertableProperties);
            }

            if (args.IndeterminateProperties != null)
            {
                PropertiesPanelVisualEffectsViewModel.UpdateIndeterminateProperties(args.IndeterminateProperties);
            }

            if (args.QuickProperties != null)
            {
                UpdateQuickProperties(args);
            }

            if (args.PlaceholderMediaProperties != null)
            {
                UpdatePlaceholderMediaProperties(args);
            }

            if (args.IsEditingText)
            {
                // updating content state to display editor even when callout is focused and not selected
                PropertiesPanelViewChanger.ChangeMediaView(WPFCommonFiles.DataTypes.MediaTabType.MEDIA_TAB_TEXT);
            }

            // When BaseArgs is null the tab keeps its previous visibility.
            if (args.BaseArgs != null)
            {
                ShouldShowQuickPropertiesTab = args.BaseArgs.GroupSelected;
            }

            // Called on every update, with BaseArgs possibly null.
            SelectedTabManager.UpdateSelectedTabs(args.BaseArgs);
            PropertiesPanelViewChanger.OpenPropertiesPanelOnSelectionChange(args);
            CursorSectionViewModel.UpdateUI(args);
            PropertiesPanelVisualEffectsViewModel.UpdateMediaPathUI(args);
        }

        /// <summary>
        /// Requires BaseArgs in the same event, because the section title is read from
        /// BaseArgs.HeaderTitle.
        /// </summary>
        private void UpdateQuickProperties(InteropDependencies.PropertiesPanel.UpdateUIEventArgs args)
        {
            TimelineSelectionState.MediaWithQuickPropertiesSelected = args.QuickProperties.MediaWithQuickPropertiesSelected;
            QuickPropertiesViewModel.MultipleSelected = args.QuickProperties.MultipleQuickPropertyMediaSelected;
            QuickPropertiesViewModel.SectionHeaderTitle = args.BaseArgs.HeaderTitle;

            // The resolver fills the existing collection, so the content view check below sees the
            // rebuilt items. It is shown only when at least one quick property view model results.
            _quickPropertyViewModelResolver.BuildQuickPropertyViewModels(QuickPropertiesViewModel.QuickPropertyViewModels, args.QuickProperties.QuickProperties);

            QuickPropertiesViewModel.ShouldShowContentView =
                QuickPropertiesViewModel.QuickPropertyViewModels.Any();
        }

        /// <summary>
        /// Copies the placeholder flags and text fields straight from the event, with no change
        /// sent back to the panel.
        /// </summary>
        private void UpdatePlaceholderMediaProperties(InteropDependencies.PropertiesPanel.UpdateUIEventArgs args)
        {
            var placeholderMediaPropertiesEventArgs = args.PlaceholderMediaProperties;
            TimelineSelectionState.PlaceholderMediaSelected = placeholderMediaPropertiesEventArgs.PlaceholderMediaSelected;
            PlaceholderMediaPropertiesViewModel.MultipleSelected = placeholderMediaPropertiesEventArgs.MultiplePlaceholderMediaSelected;
            PlaceholderMediaPropertiesViewModel.Name = placeholderMediaPropertiesEventArgs.Name;
            PlaceholderMediaPropertiesViewModel.Note = placeholderMediaPropertiesEventArgs.Note;
        }

        /// <summary>
        /// Refreshes the visual effects' bypass state, then asks each of the three audio effect
        /// view models to re-read its own bypass flag.
        /// </summary>
        private void UpdateBypassableEffects()
        {
            PropertiesPanelVisualEffectsViewModel.UpdateBypassableEffects();
            AudioCompressionViewModel.BypassableEffectViewModel.UpdateIsBypassed();
            NoiseRemovalViewModel.BypassableEffectViewModel.UpdateIsBypassed();
            AudioEmphasizeViewModel.BypassableEffectViewModel.UpdateIsBypassed();
        }

        /// <summary>
        /// Routes a finished thumbnail by the request source string it was requested with. Freezing
        /// the WPF bitmap first makes it read-only and usable from any thread before it is handed
        /// to bindings.
        /// </summary>
        private void ThumbnailLoadedHandler(object sender, InteropDependencies.Thumbnail.ThumbnailLoadedEventArgs args)
        {
            args.Thumbnail?.Freeze();

            // These two strings are the ones LoadTimelineMarkerThumbnail and
            // LoadMediaMarkerThumbnail pass, so both marker kinds go through the same lookup by
            // MarkerId.
            if (args.RequestSource == "PropertiesPanelViewModel_MarkersThumbnail" ||
                            args.RequestSource == "PropertiesPanelViewModel_TimelineThumbnail")
            {
                // Takes the first selected marker whose MarkerId matches. The result is null when
                // no such marker is selected any more, for instance after
                // UpdateMarkerSelectionProperties removed it while the thumbnail was loading.
                var selectedMarker = TimelineSelectionState.SelectedMarkers
                            .Where(sm => sm.MarkerId == args.Id).FirstOrDefault();
                if (selectedMarker == null)
                {
                    return;
                }

                // A null thumbnail leaves any image the marker already has.
                if (args.Thumbnail == null)
                {
                    return;
                }

                selectedMarker.Thumbnail = args.Thumbnail;
            }
            else if (args.RequestSource == "QuickProperties_VisualPropertyThumbnail")
            {
                // Quick-property thumbnails are passed on with the full event arguments so that
                // view model can match them itself.
                QuickPropertiesViewModel.ThumbnailLoaded(args);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for the name CanApplyLoudnessNormalization so bindings to that
        /// name re-read it. No value is computed here.
        /// </summary>
        private void UpdateCanApplyLoudnessNormalization()
        {
            OnPropertyChanged("CanApplyLoudnessNormalization");
        }

        /// <summary>
        /// Sets one flag per basic property from the model's revertable list, then passes the same
        /// list to the audio and visual effect view models. ScaleRevertable is taken from
        /// MediaHeightRevertable or MediaWidthRevertable, not from the list. For example, with the
        /// list {PP_OPACITY} and both media flags false, only OpacityRevertable and BasicRevertable
        /// become true.
        /// </summary>
        private void UpdateRevertableProperties(List<InteropDependencies.PropertiesPanel.PropertyType> revertableProperties)
        {
            ScaleRevertable = MediaHeightRevertable || MediaWidthRevertable;
            OpacityRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_OPACITY);
            PositionXRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_X);
            PositionYRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Y);
            PositionZRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Z);
            RotationXRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_X);
            RotationYRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Y);
            RotationZRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Z);
            ShearRevertable = revertableProperties.Contains(InteropDependencies.PropertiesPanel.PropertyType.PP_SHEAR);
            // BasicRevertable is true when any of the nine individual flags is true, so the
            // section-level revert button follows them.
            BasicRevertable = ScaleRevertable || OpacityRevertable || ShearRevertable
                              || PositionXRevertable || PositionYRevertable || PositionZRevertable
                              || RotationXRevertable || RotationYRevertable || RotationZRevertable;

            AudioCompressionViewModel.UpdateRevertableProperties(revertableProperties);
            NoiseRemovalViewModel.UpdateRevertableProperties(revertableProperties);
            AudioEmphasizeViewModel.UpdateRevertableProperties(revertableProperties);
            PropertiesPanelVisualEffectsViewModel.UpdateRevertableProperties(revertableProperties);
        }

        /// <summary>
        /// Resolves the transition object by name. When no transition in the manager has that name,
        /// Transition becomes null while the name and selection flag are still copied.
        /// </summary>
        private void UpdateTransitionSelectionProperties(InteropDependencies.PropertiesPanel.TransitionSelectionArgs args)
        {
            var transition = _transitionManager.Transitions.FirstOrDefault(t => t.Name == args.TransitionName);
            TimelineSelectionState.Transition = transition;
            TimelineSelectionState.TransitionSelected = args.TransitionSelected;
            TimelineSelectionState.TransitionName = args.TransitionName;
            TransitionsViewModel.ShowUseTrimmedContentCheckBox = args.ShowUseTrimmedContentCheckBox;
            TransitionsViewModel.UseTrimmedContent = args.UseTrimmedContent;
            TransitionsViewModel.IsReversed = args.IsReversed;
            TransitionsViewModel.IsBypassed = args.IsBypassed;
            TransitionsViewModel.UpdateTransitionAttributes(args.AttributeValues);
        }

        /// <summary>
        /// Only PP_PAN_RAMP_IN_POSITION is consumed here, setting the emphasis ramp value. The
        /// visual effects view model still receives every entry, including that one.
        /// </summary>
        private void UpdateIntProperties(Dictionary<InteropDependencies.PropertiesPanel.PropertyType, int> intProps)
        {
            foreach (var propValuePair in intProps)
            {
                if (propValuePair.Key == InteropDependencies.PropertiesPanel.PropertyType.PP_PAN_RAMP_IN_POSITION)
                {
                    AudioEmphasizeViewModel.CurrentRampValue = propValuePair.Value;
                }
            }
            
            PropertiesPanelVisualEffectsViewModel.UpdateIntProperties(intProps);
        }

        /// <summary>
        /// Only PP_NEW_NOISE_PROFILE_TYPE is consumed here, as the noise removal training type. The
        /// whole dictionary is still passed on afterwards.
        /// </summary>
        private void UpdateStringProperties(Dictionary<InteropDependencies.PropertiesPanel.PropertyType, string> stringProps)
        {
            foreach (var propValuePair in stringProps)
            {
                if (propValuePair.Key == InteropDependencies.PropertiesPanel.PropertyType.PP_NEW_NOISE_PROFILE_TYPE)
                {
                    NoiseRemovalViewModel.UpdateNoiseTrainingType(propValuePair.Value);
                }
            }

            PropertiesPanelVisualEffectsViewModel.UpdateStringProperties(stringProps);
        }

        /// <summary>
        /// Converts model units for display. Fractions become percent (0.75 to 75) and radians
        /// become degrees (pi/2 to 90); positions and shear pass unchanged. Assigning through the
        /// Position, Rotation and Shear setters also sends a value that differs from the cached one
        /// back through ChangeDoublePropertyValue, and so does Opacity when the panel is ready.
        /// Keys without a case are ignored here but still reach the visual effects view model.
        /// </summary>
        private void UpdateDoubleProperties(Dictionary<InteropDependencies.PropertiesPanel.PropertyType, double> doubleProps)
        {
            foreach (var propValuePair in doubleProps)
            {
                switch (propValuePair.Key)
                {
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_SCALE_X:
                        // Model scale is a factor; for example 1.5 is shown as 150. The ScaleX
                        // setter only refreshes the computed Scale and sends nothing back.
                        ScaleX = propValuePair.Value * 100.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_SCALE_Y:
                        ScaleY = propValuePair.Value * 100.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_OPACITY:
                        Opacity = propValuePair.Value * 100.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_X:
                        PositionX = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Y:
                        PositionY = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Z:
                        PositionZ = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_X:
                        // Radians to degrees; for example 3.14159 becomes about 180. The RotationX
                        // setter converts back the same way when it forwards the value.
                        RotationX = propValuePair.Value / (Math.PI) * 180.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Y:
                        RotationY = propValuePair.Value / (Math.PI) * 180.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Z:
                        RotationZ = propValuePair.Value / (Math.PI) * 180.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_SHEAR:
                        Shear = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_NOISE_REMOVAL_AMOUNT:
                        // Noise removal amount and sensitivity are copied without conversion.
                        NoiseRemovalViewModel.Amount = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_NOISE_REMOVAL_SENSITIVITY:
                        NoiseRemovalViewModel.Sensitivity = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_NEW_COMPRESSION_RATIO:
                        // The int cast truncates toward zero; for example 2.9 becomes 2 and -3.7
                        // becomes -3. The same applies to threshold and gain.
                        AudioCompressionViewModel.Ratio = (int)propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_NEW_COMPRESSION_THRESHOLD:
                        AudioCompressionViewModel.Threshold = (int)propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_NEW_COMPRESSION_GAIN:
                        AudioCompressionViewModel.Gain = (int)propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_PAN_EMPHASIS_AMOUNT:
                        // The emphasis amount is a fraction shown as percent; for example 0.4
                        // becomes 40.
                        AudioEmphasizeViewModel.EmphasizeAmount = propValuePair.Value * 100.0;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_PAN_RAMP_IN_TIME:
                        // Ramp times are copied without conversion.
                        AudioEmphasizeViewModel.RampInTime = propValuePair.Value;
                        break;
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_PAN_RAMP_OUT_TIME:
                        AudioEmphasizeViewModel.RampOutTime = propValuePair.Value;
                        break;
                    // This key is a string property handled by UpdateStringProperties, so a double
                    // value for it is ignored here.
                    case InteropDependencies.PropertiesPanel.PropertyType.PP_NEW_NOISE_PROFILE_TYPE:
                        break;
                }
            }

            // Passed on after the local cases so the visual effects view model sees the same full
            // set of values.
            PropertiesPanelVisualEffectsViewModel.UpdateDoubleProperties(doubleProps);
        }

        /// <summary>
        /// Reset handler for the default project state. It clears the manual tab choice and the
        /// audio compression view model, and leaves other cached values until the next update.
        /// </summary>
        public void Clear()
        {
            ClearManuallySelectedViewState();
            AudioCompressionViewModel.Clear();
        }

        /// <summary>
        /// Lets the next selection change pick the tab itself instead of keeping one the user
        /// chose.
        /// </summary>
        private void ClearManuallySelectedViewState()
        {
            SelectedTabManager?.ResetManuallySelectedTab();
        }

        #region TextOnlyCallout Functionality

        /// <summary>
        /// Reads through to the callout selection state. This class raises no change notification
        /// under this name, so bindings rely on notifications from elsewhere.
        /// </summary>
        public bool TextOnlyCalloutSelected
        {
            get
            {
                return CalloutSelectionStateViewModel.TextOnlyCalloutSelected;
            }
        }

        #endregion

        #region Quick Properties

        /// <summary>
        /// Follows GroupSelected from BaseArgs in UpdateUIHandler.
        /// </summary>
        private bool _shouldShowQuickPropertiesTab = false;
        public bool ShouldShowQuickPropertiesTab
        {
            get { return _shouldShowQuickPropertiesTab; }
            set
            {
                SetProperty(ref _shouldShowQuickPropertiesTab, value);
            }
        }

        #endregion

        #region Annotation Mode Section

        /// <summary>
        /// Refreshes callout text and each callout-type section. Every Has flag is rewritten on
        /// each call: true when its arguments are present and false otherwise, so a section hides
        /// once its type leaves the selection. Auto-rotate and resize are updated only when both
        /// text and remix callout arguments are present.
        /// </summary>
        private void UpdateAnnotationProperties(InteropDependencies.Annotations.AnnotationEventArgs args)
        {
            if (args.TextUpdateArgs != null)
            {
                CalloutTextViewModel.UpdateTextProperties(args.TextUpdateArgs);

                if (args.RemixCalloutArgs != null)
                {
                    CalloutTextViewModel.UpdateAutoRotateAndResizeProperties(args.RemixCalloutArgs);
                }
            }

            // Remix text callout arguments alone are not enough; CalloutSelected, set by
            // UpdateBasicProperties from the same event, must also be true.
            CalloutSelectionStateViewModel.HasRemixTextCallout = args.RemixCalloutArgs != null && CalloutSelectionStateViewModel.CalloutSelected;
            if (CalloutSelectionStateViewModel.HasRemixTextCallout)
            {
                RemixCalloutViewModel.UpdateRemixCalloutSectionProperties(args.RemixCalloutArgs);
            }

            CalloutSelectionStateViewModel.HasRemixLineCallout = args.RemixLineArgs != null;
            if (CalloutSelectionStateViewModel.HasRemixLineCallout)
            {
                RemixArrowAndLineViewModel.UpdateRemixLineSectionProperties(args.RemixLineArgs);
            }

            CalloutSelectionStateViewModel.HasRemixShapeCallout = args.RemixShapeArgs != null;
            if (CalloutSelectionStateViewModel.HasRemixShapeCallout)
            {
                RemixShapeViewModel.UpdateRemixShapeSectionProperties(args.RemixShapeArgs);
            }

            CalloutSelectionStateViewModel.HasKeystrokeCallout = args.KeystrokeCalloutArgs != null;
            if (CalloutSelectionStateViewModel.HasKeystrokeCallout)
            {
                KeystrokeCalloutsViewModel.UpdateKeystrokeCalloutSectionProperties(args.KeystrokeCalloutArgs);
            }

            CalloutSelectionStateViewModel.HasSketchMotionCallout = args.SketchMotionCalloutArgs != null;
            if (CalloutSelectionStateViewModel.HasSketchMotionCallout)
            {
                SketchMotionViewModel.UpdateSketchMotionCalloutSectionProperties(args.SketchMotionCalloutArgs);
            }

            CalloutSelectionStateViewModel.HasHighlightCallout = args.HighlightCalloutArgs != null;
            if (CalloutSelectionStateViewModel.HasHighlightCallout)
            {
                UpdateHighlightCalloutSectionProperties(args.HighlightCalloutArgs);
            }

            CalloutSelectionStateViewModel.HasBlurCallout = args.BlurCalloutArgs != null;
            if (CalloutSelectionStateViewModel.HasBlurCallout)
            {
                UpdateBlurCalloutSectionProperties(args.BlurCalloutArgs);
            }

            CalloutSelectionStateViewModel.HasSpotlightOrPixelateCallout = args.SpotlightOrPixelateCalloutArgs != null;
            if (CalloutSelectionStateViewModel.HasSpotlightOrPixelateCallout)
            {
                SpotlightOrPixelateViewModel.UpdateProperties(args.SpotlightOrPixelateCalloutArgs);
            }
        }

        /// <summary>
        /// When true, the Height and Width setters scale the other dimension by the same ratio.
        /// </summary>
        private bool _keepAspectRatio;
        public bool KeepAspectRatio
        {
            get { return _keepAspectRatio; }
            set
            {
                SetProperty(ref _keepAspectRatio, value);
            }
        }

        /// <summary>
        /// Changing Height via binding sends both dimensions to the panel. The width backing field
        /// is written directly so the Width setter does not run again, and Width is then notified
        /// by hand.
        /// </summary>
        private double _height;
        public double Height
        {
            get { return _height; }
            set
            {
                // The ratio is taken against the old height before it is replaced. For example,
                // 200x100 with KeepAspectRatio and a new height of 150 gives a ratio of 1.5, a
                // width of 300 and ChangeMediaSize(300, 150). An old height of 0 gives a ratio of
                // 1, leaving the width unchanged.
                double ratio = _height != 0 ? value / _height : 1;
                if (SetProperty(ref _height, value))
                {
                    _width = _keepAspectRatio ? (_width * ratio) : _width;
                    _propertiesPanel.ChangeMediaSize(_width, _height);
                    OnPropertyChanged(nameof(Width));
                }
            }
        }

        private double _width;
        public double Width
        {
            get { return _width; }
            set
            {
                // Same as Height, mirrored. For example, 200x100 with KeepAspectRatio and a new
                // width of 100 gives a ratio of 0.5 and a height of 50.
                double ratio = _width != 0 ? value / _width : 1;
                if (SetProperty(ref _width, value))
                {
                    _height = _keepAspectRatio ? (_height * ratio) : _height;
                    _propertiesPanel.ChangeMediaSize(_width, _height);
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        /// <summary>
        /// Percent value set from model updates. Its setter only refreshes the combined Scale and
        /// sends nothing to the panel.
        /// </summary>
        private double _ScaleX;

        public double ScaleX
        {
            get { return _ScaleX; }
            set
            {
                if (SetProperty(ref _ScaleX, value))
                {
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        private double _ScaleY;

        public double ScaleY
        {
            get { return _ScaleY; }
            set
            {
                if (SetProperty(ref _ScaleY, value))
                {
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        /// <summary>
        /// The setter does not store the value or touch ScaleX and ScaleY. The getter keeps
        /// returning the old maximum until the model sends new PP_SCALE_X and PP_SCALE_Y values.
        /// For example, ScaleX -80 and ScaleY 60 display as 80.
        /// </summary>
        public double Scale
        {
            get
            {
                // Return the max of the absolute value of the scaleX and scaleY values
                // Absolute value because we want to show the presets under negative 
                // scale with the same % values as positive
                return Math.Max(Math.Abs(ScaleX), Math.Abs(ScaleY));
            }
            set
            {
                // When the panel is not ready the change is dropped, but the notification below
                // still makes the control show the unchanged value again.
                if (_propertiesPanel.IsReady)
                    _propertiesPanel.ChangeScale(value, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));

                // Fire off a change event to renotify the the control bindings
                // that the value changed.  We do this because currently, the
                // only non-scale value that can affect the scale is the selection
                // of an object that has active behaviors or transitions.
                OnPropertyChanged(nameof(Scale));
            }
        }

        /// <summary>
        /// Stores the percent unrounded and compares raw values, while the getter rounds to a whole
        /// number. Math.Round uses round-half-to-even, so 49.6 shows 50 and 50.5 also shows 50. The
        /// panel receives a fraction, so 75 is sent as 0.75.
        /// </summary>
        private double _Opacity;
        public double Opacity
        {
            get { return Math.Round(_Opacity); }
            set
            {
                if (_Opacity == value)
                    return;

                _Opacity = value;

                if (_propertiesPanel.IsReady)
                    _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_OPACITY, (value / 100.0), _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(Opacity));
            }
        }

        /// <summary>
        /// Sent unconverted whenever it changes, without the IsReady check that Opacity and Scale
        /// use.
        /// </summary>
        private double _shear;
        public double Shear
        {
            get { return _shear; }
            set
            {
                if (SetProperty(ref _shear, value))
                {
                    _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_SHEAR, value, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                }
            }
        }

        private bool _shearRevertable;
        public bool ShearRevertable
        {
            get { return _shearRevertable; }
            set
            {
                SetProperty(ref _shearRevertable, value);
            }
        }

        /// <summary>
        /// Created once on first access and reused. It reverts shear, and then the media size as
        /// well, through RevertPropertyValuesAndSize.
        /// </summary>
        private ICommand _revertShearCommand;
        public ICommand RevertShearCommand
        {
            get
            {
                return _revertShearCommand ?? (_revertShearCommand = new RelayCommand(
                  () =>
                  {
                      List<InteropDependencies.PropertiesPanel.PropertyType> shearPropertyTypes = new List<InteropDependencies.PropertiesPanel.PropertyType>() { InteropDependencies.PropertiesPanel.PropertyType.PP_SHEAR };
                      RevertPropertyValuesAndSize(shearPropertyTypes);
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Sent unconverted whenever it changes, with no IsReady check. Y and Z below behave the
        /// same way.
        /// </summary>
        private double _PositionX;
        public double PositionX
        {
            get { return _PositionX; }
            set
            {
                if (_PositionX == value)
                    return;

                _PositionX = value;

                _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_X, value, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(PositionX));
            }
        }

        private double _PositionY;
        public double PositionY
        {
            get { return _PositionY; }
            set
            {
                if (_PositionY == value)
                    return;

                _PositionY = value;

                _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Y, value, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(PositionY));
            }
        }

        private double _PositionZ;
        public double PositionZ
        {
            get { return _PositionZ; }
            set
            {
                if (_PositionZ == value)
                    return;

                _PositionZ = value;

                _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Z, value, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(PositionZ));
            }
        }

        /// <summary>
        /// Degrees are converted to radians for the panel; for example 90 is sent as about 1.5708.
        /// This is the reverse of the conversion in UpdateDoubleProperties. Y and Z below follow
        /// the same rule.
        /// </summary>
        private double _RotationX;
        public double RotationX
        {
            get { return _RotationX; }
            set
            {
                if (_RotationX == value)
                    return;

                _RotationX = value;

                _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_X, value * Math.PI / 180.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(RotationX));
            }
        }

        private double _RotationY;
        public double RotationY
        {
            get { return _RotationY; }
            set
            {
                if (_RotationY == value)
                    return;

                _RotationY = value;

                _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Y, value * Math.PI / 180.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(RotationY));
            }
        }

        private double _RotationZ;
        public double RotationZ
        {
            get { return _RotationZ; }
            set
            {
                if (_RotationZ == value)
                    return;

                _RotationZ = value;

                _propertiesPanel.ChangeDoublePropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Z, value * Math.PI / 180.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_EFFECTORS));
                OnPropertyChanged(nameof(RotationZ));
            }
        }

        /// <summary>
        /// Derived in UpdateRevertableProperties from the media size flags, not from the model's
        /// list.
        /// </summary>
        private bool _ScaleRevertable;
        public bool ScaleRevertable
        {
            get { return _ScaleRevertable; }
            set
            {
                SetProperty(ref _ScaleRevertable, value);
            }
        }

        private bool _OpacityRevertable;
        public bool OpacityRevertable
        {
            get { return _OpacityRevertable; }
            set
            {
                SetProperty(ref _OpacityRevertable, value);
            }
        }

        private bool _PositionXRevertable;
        public bool PositionXRevertable
        {
            get { return _PositionXRevertable; }
            set
            {
                SetProperty(ref _PositionXRevertable, value);
            }
        }

        private bool _PositionYRevertable;
        public bool PositionYRevertable
        {
            get { return _PositionYRevertable; }
            set
            {
                SetProperty(ref _PositionYRevertable, value);
            }
        }

        private bool _PositionZRevertable;
        public bool PositionZRevertable
        {
            get { return _PositionZRevertable; }
            set
            {
                SetProperty(ref _PositionZRevertable, value);
            }
        }

        private bool _RotationXRevertable;
        public bool RotationXRevertable
        {
            get { return _RotationXRevertable; }
            set
            {
                SetProperty(ref _RotationXRevertable, value);
            }
        }

        private bool _RotationYRevertable;
        public bool RotationYRevertable
        {
            get { return _RotationYRevertable; }
            set
            {
                SetProperty(ref _RotationYRevertable, value);
            }
        }

        private bool _RotationZRevertable;
        public bool RotationZRevertable
        {
            get { return _RotationZRevertable; }
            set
            {
                SetProperty(ref _RotationZRevertable, value);
            }
        }

        /// <summary>
        /// True when any of the nine basic flags is true; recomputed in UpdateRevertableProperties.
        /// </summary>
        private bool _BasicRevertable;
        public bool BasicRevertable
        {
            get { return _BasicRevertable; }
            set
            {
                SetProperty(ref _BasicRevertable, value);
            }
        }

        /// <summary>
        /// Set from BaseArgs in UpdateBasicProperties and read when ScaleRevertable is computed.
        /// </summary>
        private bool _MediaHeightRevertable;
        public bool MediaHeightRevertable
        {
            get { return _MediaHeightRevertable; }
            set { SetProperty(ref _MediaHeightRevertable, value); }
        }

        private bool _MediaWidthRevertable;
        public bool MediaWidthRevertable
        {
            get { return _MediaWidthRevertable; }
            set { SetProperty(ref _MediaWidthRevertable, value); }
        }

        /// <summary>
        /// Reverts the whole basic section, the sixteen types from BasicPropertyTypes, and then the
        /// media size.
        /// </summary>
        private ICommand _RevertBasicCommand;
        public ICommand RevertBasicCommand
        {
            get
            {
                return _RevertBasicCommand ?? (_RevertBasicCommand = new RelayCommand(
                  () =>
                  {
                      List<InteropDependencies.PropertiesPanel.PropertyType> basicPropertyTypes = BasicPropertyTypes();
                      RevertPropertyValuesAndSize(basicPropertyTypes);
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Returns a new list on each call holding the ten transform types and six custom-callout
        /// types.
        /// </summary>
        private List<InteropDependencies.PropertiesPanel.PropertyType> BasicPropertyTypes()
        {
            return new List<InteropDependencies.PropertiesPanel.PropertyType>
                      {
                          InteropDependencies.PropertiesPanel.PropertyType.PP_OPACITY,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_SCALE_X,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_SCALE_Y,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_X,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Y,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Z,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_X,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Y,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Z,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_SHEAR,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_CUSTOM_CALLOUT_OUTLINE_WIDTH,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_CUSTOM_CALLOUT_OUTLINE_COLOR,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_CUSTOM_CALLOUT_FILL_COLOR,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_CUSTOM_CALLOUT_CORNER_RADIUS,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_CUSTOM_CALLOUT_ASPECT_RATIO,
                          InteropDependencies.PropertiesPanel.PropertyType.PP_CUSTOM_CALLOUT_ASPECT_RATIO_LOCKED,
                      };
        }

        /// <summary>
        /// Reverts both scale axes together, then the media size.
        /// </summary>
        private ICommand _RevertScaleCommand;
        public ICommand RevertScaleCommand
        {
            get
            {
                return _RevertScaleCommand ?? (_RevertScaleCommand = new RelayCommand(
                  () =>
                  {
                        List<InteropDependencies.PropertiesPanel.PropertyType> scalePropertyTypes = ScalePropertyComponents();
                        RevertPropertyValuesAndSize(scalePropertyTypes);
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Always reverts the media size after the listed values, so even a shear-only revert
        /// restores the size.
        /// </summary>
        private void RevertPropertyValuesAndSize(List<InteropDependencies.PropertiesPanel.PropertyType> properties)
        {
            _propertiesPanel.RevertPropertyValues(properties, _getPropertySetterProvider.GetRevertPropertySetter());
            _propertiesPanel.RevertMediaSize();
        }

        private List<InteropDependencies.PropertiesPanel.PropertyType> ScalePropertyComponents()
        {
            return new List<InteropDependencies.PropertiesPanel.PropertyType>
                      {
                        InteropDependencies.PropertiesPanel.PropertyType.PP_SCALE_X,
                        InteropDependencies.PropertiesPanel.PropertyType.PP_SCALE_Y
                      };
        }

        /// <summary>
        /// Reverts opacity alone without the media size, like the rotation and position commands
        /// below.
        /// </summary>
        private ICommand _RevertOpacityCommand;
        public ICommand RevertOpacityCommand
        {
            get
            {
                return _RevertOpacityCommand ?? (_RevertOpacityCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_OPACITY, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        private ICommand _RevertRotationXCommand;
        public ICommand RevertRotationXCommand
        {
            get
            {
                return _RevertRotationXCommand ?? (_RevertRotationXCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_X, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        private ICommand _RevertRotationYCommand;
        public ICommand RevertRotationYCommand
        {
            get
            {
                return _RevertRotationYCommand ?? (_RevertRotationYCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Y, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        private ICommand _RevertRotationZCommand;
        public ICommand RevertRotationZCommand
        {
            get
            {
                return _RevertRotationZCommand ?? (_RevertRotationZCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_ROTATION_Z, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        private ICommand _RevertPosXCommand;
        public ICommand RevertPosXCommand
        {
            get
            {
                return _RevertPosXCommand ?? (_RevertPosXCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_X, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        private ICommand _RevertPosYCommand;
        public ICommand RevertPosYCommand
        {
            get
            {
                return _RevertPosYCommand ?? (_RevertPosYCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Y, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        private ICommand _RevertPosZCommand;
        public ICommand RevertPosZCommand
        {
            get
            {
                return _RevertPosZCommand ?? (_RevertPosZCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_POSITION_Z, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Copies selection flags and media size from BaseArgs into shared state. The multiselect
        /// change is detected before the new value overwrites it, and the header title is built
        /// from the new value.
        /// </summary>
        private void UpdateBasicProperties(InteropDependencies.PropertiesPanel.UpdateUIEventArgs uiArgs)
        {
            InteropDependencies.PropertiesPanel.BasicEventArgs args = uiArgs.BaseArgs;

            bool multiselectChanged = TimelineSelectionState.Multiselect != args.Multiselect;
            TimelineSelectionState.Multiselect = args.Multiselect;
            MultipleAnnotationsSelected = args.MultipleAnnotationsSelected;

            HeaderTitleViewModel.UpdateHeaderTitle(args, TimelineSelectionState.Multiselect);

            TimelineSelectionState.AnnotationSelected = args.AnnotationSelected;
            CalloutSelectionStateViewModel.TextOnlyCalloutSelected = args.TextOnlyCallout;
            CalloutSelectionStateViewModel.HasRemixTextOnlyCallout = args.RemixTextOnlyCallout;
            CalloutSelectionStateViewModel.CalloutSelected = args.CalloutSelected;

            // The model's size goes to the fields: the setters would scale the other side when
            // KeepAspectRatio is on, and call ChangeMediaSize.
            _width = uiArgs.BaseArgs.Width;
            _height = uiArgs.BaseArgs.Height;
            OnPropertyChanged(nameof(Width));
            OnPropertyChanged(nameof(Height));
            MediaWidthRevertable = uiArgs.BaseArgs.MediaWidthRevertable;
            MediaHeightRevertable = uiArgs.BaseArgs.MediaHeightRevertable;

            // EffectSelectionArgs is read only when HasCaptions is true, so captions require
            // effect arguments in the same event. For example, HasCaptions with one effect gives
            // VisualMediaSelected true and ShowVisualMediaProperties false, while HasCaptions with
            // zero effects leaves both following the plain flags.
            bool hasCaptions = args.HasCaptions && uiArgs.EffectSelectionArgs.EffectsOnSelectedMedia.Count > 0;
            TimelineSelectionState.VisualMediaSelected = args.VisualMediaSelected || hasCaptions;

            TimelineSelectionState.CursorPathEffectOnlySelected = args.CursorPathEffectOnlySelected;

            ShowVisualMediaProperties = !hasCaptions;
            TimelineSelectionState.AudioMediaSelected = args.AudioMediaSelected;
            TimelineSelectionState.UnsupportedMediaSelected = args.UnsupportedMediaSelected;
            TimelineSelectionState.GroupSelected = args.GroupSelected;

            TimelineLengthViewModel.TimelineLength = args.TimelineLength;

            // A computed property, so it is notified here after the annotation and callout flags
            // it reads have changed.
            OnPropertyChanged(nameof(ShouldShowBasicSectionPresetButton));

            if (multiselectChanged)
            {
                // CommandManager then raises RequerySuggested so bound commands re-check
                // CanExecute. This happens only when the multiselect state actually flipped.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// True only for an annotation selection that is either a remix callout with text or not a
        /// text-only callout. For example, an annotation that is a text-only non-remix callout
        /// gives false.
        /// </summary>
        public bool ShouldShowBasicSectionPresetButton
        {
            get
            {
                return TimelineSelectionState.AnnotationSelected &&
                       (CalloutSelectionStateViewModel.RemixCalloutWithTextSelected ||
                        !CalloutSelectionStateViewModel.TextOnlyCalloutSelected);
            }
        }

        /// <summary>
        /// Percent shown in the panel; sent as a fraction (50 becomes 0.5) to the blur callout, and
        /// only when the panel is ready.
        /// </summary>
        private double _BlurIntensity;
        public double BlurIntensity
        {
            get
            {
                return _BlurIntensity;
            }
            set
            {
                if (_BlurIntensity == value)
                    return;

                _BlurIntensity = value;

                if (_propertiesPanel.IsReady)
                {
                    _propertiesPanel.ChangeAnnotationDoubleProperty(InteropDependencies.Annotations.CalloutType.CALLOUT_BLUR, InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_BLUR_INTENSITY, _BlurIntensity / 100.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_CALLOUTS));
                }

                OnPropertyChanged(nameof(BlurIntensity));
            }
        }

        private bool _IsBlurIntensityRevertable;
        public bool IsBlurIntensityRevertable
        {
            get { return _IsBlurIntensityRevertable; }
            set
            {
                SetProperty(ref _IsBlurIntensityRevertable, value);
            }
        }

        /// <summary>
        /// Reverts only the blur intensity of the blur callout.
        /// </summary>
        private ICommand _RevertBlurIntensityCommand;
        public ICommand RevertBlurIntensityCommand
        {
            get
            {
                return _RevertBlurIntensityCommand ?? (_RevertBlurIntensityCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertCalloutSectionPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_BLUR_INTENSITY,
                                                              InteropDependencies.Annotations.CalloutType.CALLOUT_BLUR,
                                                              _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Nullable so a null value can be held and notified; null is never sent to the panel.
        /// </summary>
        private bool? _InvertBlur;

        public bool? InvertBlur
        {
            get
            {
                return _InvertBlur;
            }
            // true is sent as 1.0 and false as 0.0; a change to null only updates the binding.
            set
            {
                if (_InvertBlur == value)
                    return;

                _InvertBlur = value;
                if (_InvertBlur != null)
                {
                    _propertiesPanel.ChangeAnnotationDoubleProperty(InteropDependencies.Annotations.CalloutType.CALLOUT_BLUR, InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_INVERT,
                        (bool)_InvertBlur ? 1.0 : 0.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_CALLOUTS));
                }
                OnPropertyChanged(nameof(InvertBlur));
            }
        }
        private bool _IsBlurRevertable;
        public bool IsBlurRevertable
        {
            get { return _IsBlurRevertable; }
            set
            {
                SetProperty(ref _IsBlurRevertable, value);
            }
        }

        private ICommand _RevertBlurCommand;
        public ICommand RevertBlurCommand
        {
            get
            {
                return _RevertBlurCommand ?? (_RevertBlurCommand = new RelayCommand(
                  () =>
                  {
                      RevertBlur();
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Invert is always reverted, while intensity is added only when it is revertable. For
        /// example, with intensity not revertable the list is just {PP_CALLOUT_INVERT}.
        /// </summary>
        private void RevertBlur()
        {
            // Calculate which blur properties are revertable
            List<InteropDependencies.PropertiesPanel.PropertyType> propertiesToRevert = new List<InteropDependencies.PropertiesPanel.PropertyType>();
            if (IsBlurIntensityRevertable)
            {
                propertiesToRevert.Add(InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_BLUR_INTENSITY);
            }
            propertiesToRevert.Add(InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_INVERT);
            _propertiesPanel.RevertCalloutSectionPropertyValues(propertiesToRevert, InteropDependencies.Annotations.CalloutType.CALLOUT_BLUR, _getPropertySetterProvider.GetRevertPropertySetter());
        }

        /// <summary>
        /// Loads blur values through their setters, so a value differing from the cached one is
        /// also sent back to the panel (intensity only when ready). IsBlurRevertable is true if
        /// either part is revertable.
        /// </summary>
        private void UpdateBlurCalloutSectionProperties(InteropDependencies.Annotations.BlurCalloutEventArgs args)
        {
            InvertBlur = args.InvertBlur;
            BlurIntensity = args.Intensity;
            IsBlurIntensityRevertable = args.IntensityRevertable;
            IsBlurRevertable = IsBlurIntensityRevertable || args.InvertBlurRevertable;
        }

        /// <summary>
        /// Color is a struct compared by value; a change is sent to the highlight callout without
        /// an IsReady check.
        /// </summary>
        private System.Windows.Media.Color _HighlightCalloutFillColor;
        public System.Windows.Media.Color HighlightCalloutFillColor
        {
            get
            {
                return _HighlightCalloutFillColor;
            }
            set
            {
                if (_HighlightCalloutFillColor == value)
                    return;

                _HighlightCalloutFillColor = value;

                _propertiesPanel.ChangeAnnotationColorProperty(InteropDependencies.Annotations.CalloutType.CALLOUT_HIGHLIGHT, InteropDependencies.Annotations.CalloutPropertyType.COLOR, _HighlightCalloutFillColor, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_CALLOUTS));
                OnPropertyChanged(nameof(HighlightCalloutFillColor));
            }
        }

        /// <summary>
        /// Hidden when the selection's highlight colors differ, as reported by
        /// HighlightColorIsIndeterminate.
        /// </summary>
        private bool _ShowHighlightCalloutFillColorSwatch = true;
        public bool ShowHighlightCalloutFillColorSwatch
        {
            get { return _ShowHighlightCalloutFillColorSwatch; }
            set
            {
                SetProperty(ref _ShowHighlightCalloutFillColorSwatch, value);
            }
        }

        private bool _IsHighlightFillColorRevertable;
        public bool IsHighlightFillColorRevertable
        {
            get { return _IsHighlightFillColorRevertable; }
            set
            {
                SetProperty(ref _IsHighlightFillColorRevertable, value);
            }
        }

        private ICommand _RevertHighlightFillColorCommand;
        public ICommand RevertHighlightFillColorCommand
        {
            get
            {
                // Reverts all fill-color component types of the highlight callout together.
                return _RevertHighlightFillColorCommand ?? (_RevertHighlightFillColorCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertCalloutSectionPropertyValues(PropertyComponentsProvider.FillColorPropertyTypes,
                                                              InteropDependencies.Annotations.CalloutType.CALLOUT_HIGHLIGHT,
                                                              _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Rounded like Opacity on read; sent as a fraction, so 40 becomes 0.4.
        /// </summary>
        private double _HighlightCalloutOpacity;
        public double HighlightCalloutOpacity
        {
            get
            {
                return Math.Round(_HighlightCalloutOpacity);
            }
            set
            {
                if (_HighlightCalloutOpacity == value)
                    return;

                _HighlightCalloutOpacity = value;

                _propertiesPanel.ChangeAnnotationDoubleProperty(InteropDependencies.Annotations.CalloutType.CALLOUT_HIGHLIGHT, InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_OPACITY, _HighlightCalloutOpacity / 100.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_CALLOUTS));
                OnPropertyChanged(nameof(HighlightCalloutOpacity));
            }
        }

        private bool _IsHighlightCalloutOpacityRevertable;
        public bool IsHighlightCalloutOpacityRevertable
        {
            get { return _IsHighlightCalloutOpacityRevertable; }
            set
            {
                SetProperty(ref _IsHighlightCalloutOpacityRevertable, value);
            }
        }

        /// <summary>
        /// Uses the general RevertPropertyValue with PP_CALLOUT_OPACITY, not the callout-section
        /// revert the other highlight commands use.
        /// </summary>
        private ICommand _RevertHighlightCalloutOpacityCommand;
        public ICommand RevertHighlightCalloutOpacityCommand
        {
            get
            {
                return _RevertHighlightCalloutOpacityCommand ?? (_RevertHighlightCalloutOpacityCommand = new RelayCommand(
                  () =>
                  {
                      _propertiesPanel.RevertPropertyValue(InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_OPACITY, _getPropertySetterProvider.GetRevertPropertySetter());
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Same tri-state rule as InvertBlur: null is held but not sent, and true or false become
        /// 1.0 or 0.0.
        /// </summary>
        private bool? _InvertHighlight;

        public bool? InvertHighlight
        {
            get
            {
                return _InvertHighlight;
            }
            set
            {
                if (_InvertHighlight == value)
                    return;

                _InvertHighlight = value;
                if (_InvertHighlight != null)
                {
                    _propertiesPanel.ChangeAnnotationDoubleProperty(InteropDependencies.Annotations.CalloutType.CALLOUT_HIGHLIGHT, InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_INVERT_HIGHLIGHT,
                        (bool)_InvertHighlight ? 1.0 : 0.0, _getPropertySetterProvider.GetPropertySetter(WPFCommonFiles.DataTypes.PropertyCategory.PP_CALLOUTS));
                }
                OnPropertyChanged(nameof(InvertHighlight));
            }
        }

        private bool _IsHighlightCalloutRevertable;
        public bool IsHighlightCalloutRevertable
        {
            get { return _IsHighlightCalloutRevertable; }
            set
            {
                SetProperty(ref _IsHighlightCalloutRevertable, value);
            }
        }

        private ICommand _RevertHighlightCalloutCommand;
        public ICommand RevertHighlightCalloutCommand
        {
            get
            {
                return _RevertHighlightCalloutCommand ?? (_RevertHighlightCalloutCommand = new RelayCommand(
                  () =>
                  {
                      RevertHighlight();
                  },
                  () => { return true; })); // sure, can always revert
            }
        }

        /// <summary>
        /// Builds the revert list from the revertable flags and always adds invert. For example,
        /// with only opacity revertable the list is {PP_CALLOUT_OPACITY,
        /// PP_CALLOUT_INVERT_HIGHLIGHT}.
        /// </summary>
        private void RevertHighlight()
        {
            // Calculate which Highlight properties are revertable
            List<InteropDependencies.PropertiesPanel.PropertyType> propertiesToRevert = new List<InteropDependencies.PropertiesPanel.PropertyType>();
            if (IsHighlightFillColorRevertable)
            {
                propertiesToRevert.AddRange(PropertyComponentsProvider.FillColorPropertyTypes);
            }
            if (IsHighlightCalloutOpacityRevertable)
            {
                propertiesToRevert.Add(InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_OPACITY);
            }
            propertiesToRevert.Add(InteropDependencies.PropertiesPanel.PropertyType.PP_CALLOUT_INVERT_HIGHLIGHT);

            _propertiesPanel.RevertCalloutSectionPropertyValues(propertiesToRevert, InteropDependencies.Annotations.CalloutType.CALLOUT_HIGHLIGHT, _getPropertySetterProvider.GetRevertPropertySetter());
        }

        /// <summary>
        /// Loads highlight values through their setters, so differing values are echoed back to the
        /// panel. The section revert flag is true if color, invert or alpha is revertable.
        /// </summary>
        private void UpdateHighlightCalloutSectionProperties(InteropDependencies.Annotations.HighlightCalloutEventArgs args)
        {
            IsHighlightCalloutOpacityRevertable = args.IsAlphaRevertable;
            HighlightCalloutOpacity = args.Alpha;
            InvertHighlight = args.InvertHighlight;
            ShowHighlightCalloutFillColorSwatch = !args.HighlightColorIsIndeterminate;
            HighlightCalloutFillColor = args.HighlightColor;
            IsHighlightFillColorRevertable = args.IsColorRevertable;
            IsHighlightCalloutRevertable = args.IsColorRevertable || args.IsInvertRevertable || args.IsAlphaRevertable;
        }

        /// <summary>
        /// Reuses existing marker view models by position, then grows or shrinks the collection.
        /// For example, with 3 shown and 5 incoming, the first 3 are overwritten and 2 are created.
        /// With 5 shown and 2 incoming, the first 2 are overwritten and the item at index 2 is
        /// removed until 2 remain.
        /// </summary>
        private void UpdateMarkerSelectionProperties(InteropDependencies.PropertiesPanel.MarkerSelectionArgs args)
        {
            //Reuse the view models, this is more complex than other situations since the UI subscribes
            //to events within the markers

            TimelineSelectionState.MarkerSelected = args.MarkerSelected;

            var len = Math.Min(args.MarkersSelected.Count, TimelineSelectionState.SelectedMarkers.Count);
            for (int i = 0; i < len; ++i)
            {
                var argsMarker = args.MarkersSelected[i];
                var selectedMarker = TimelineSelectionState.SelectedMarkers[i];
                selectedMarker.MarkerName = argsMarker.MarkerName;
                selectedMarker.MediaId = argsMarker.MediaId;
                selectedMarker.MarkerId = argsMarker.MarkerId;
                selectedMarker.MarkerIdentifier = argsMarker.MarkerIdentifier;
            }

            //Add a new marker
            if (args.MarkersSelected.Count > TimelineSelectionState.SelectedMarkers.Count)
            {
                for (int i = len;
                     i < args.MarkersSelected.Count;
                     ++i)
                {
                    var argsMarker = args.MarkersSelected[i];
                    PropertiesPanelMarkerViewModel markerViewModel = new PropertiesPanelMarkerViewModel(_propertiesPanel, argsMarker.MarkerId, argsMarker.MediaId, argsMarker.MarkerName,
                        argsMarker.MarkerIdentifier);
                    TimelineSelectionState.SelectedMarkers.Add(markerViewModel);
                }
            }
            else //Remove markers that are no longer being selected
                while (TimelineSelectionState.SelectedMarkers.Count > len)
                {
                    TimelineSelectionState.SelectedMarkers.RemoveAt(len);
                }

            // Center Play seems to not send pure thumbnail events when it is looping
            // so skip thumbnail load if we are playing
            if (!_playerProvider.IsPlaying())
            {
                foreach (var marker in args.MarkersSelected)
                {
                    // A positive MediaId means the marker belongs to a media clip and uses the
                    // media thumbnail request; otherwise the timeline marker request is used.
                    if (marker.MediaId > (InteropDependencies.ObjectId)0)
                    {
                        LoadMediaMarkerThumbnail(marker.MarkerId, marker.MediaId);
                    }
                    else
                    {
                        LoadTimelineMarkerThumbnail(marker.MarkerId);
                    }
                }
            }
        }

        /// <summary>
        /// Height is fixed at 50 and width follows the project aspect ratio, truncated. For
        /// example, a 1920x1080 project gives a ratio of about 1.78 and a size of 88x50. A non-zero
        /// project height is needed for a meaningful ratio.
        /// </summary>
        private Size GetThumbnailDimensions()
        {
            int projWidth = 0, projHeight = 0;
            _propertiesPanel.GetCurrentDimensions(ref projWidth, ref projHeight);
            double ratio = (double)projWidth / projHeight;
            return new Size((int)(50 * ratio), 50);
        }

        /// <summary>
        /// Requests a thumbnail tagged with the markers source string that ThumbnailLoadedHandler
        /// checks.
        /// </summary>
        protected void LoadTimelineMarkerThumbnail(InteropDependencies.ObjectId markerId)
        {
            var size = GetThumbnailDimensions();
            _propertiesPanel.LoadThumbnailForMarker(markerId, "PropertiesPanelViewModel_MarkersThumbnail",
                                                    (int)size.Width, (int)size.Height);
        }

        /// <summary>
        /// Same as the timeline request but for a marker on a media clip, under its own source
        /// string.
        /// </summary>
        protected void LoadMediaMarkerThumbnail(InteropDependencies.ObjectId markerId, InteropDependencies.ObjectId mediaId)
        {
            var size = GetThumbnailDimensions();
            _propertiesPanel.LoadMediaThumbnailForMarker(markerId, mediaId, "PropertiesPanelViewModel_TimelineThumbnail",
                                                         (int)size.Width, (int)size.Height);
        }

        /// <summary>
        /// Always opens the panel, but sets focus only when exactly one marker is selected; with
        /// zero or several it returns after opening.
        /// </summary>
        public void SetFocusOnMarkerName()
        {
            _propertiesPanelVisualStateViewModel.IsPanelOpen = true;

            if (TimelineSelectionState.SelectedMarkers.Count != 1)
                return;

            TimelineSelectionState.SelectedMarkers[0].IsMarkerNameFocused = true;
        }

        #endregion

        #region Quiz Section

        /// <summary>
        /// Only raises the flag; the next UpdateQuizProperties focuses the last question and clears
        /// it.
        /// </summary>
        private void _quizMediator_AddNewQuestionRequested(object sender, EventArgs e)
        {
            IsAddingNewQuestion = true;
        }

        private void _quizMediator_SwitchQuizTabRequested(object sender, WPFCommonFiles.EventArguments.SwitchQuizTabEventArgs args)
        {
            SwitchQuizTabAndSetFocus(args.QuizTabType);
        }

        /// <summary>
        /// Copies quiz fields through their setters, which send differing values back to the panel.
        /// It then reconciles Questions and their answers by index against the model. previousId is
        /// captured before QuizID changes so a pending new answer is kept only within the same
        /// quiz.
        /// </summary>
        private void UpdateQuizProperties(InteropDependencies.PropertiesPanel.QuizEventArgs args)
        {
            var previousId = QuizID;

            QuizID = args.ID;
            QuizName = args.QuizName;
            QuizResults = args.Results;
            QuizGraded = args.Graded;

            // Add the total number of questions if it's more than the current count; otherwise all the way down to there
            int nCount = Math.Min(Questions.Count, args.Questions.Count);

            // Index the questions since we can delete them.
            int nQuestionIndex = 0;
            for (int nQ = 0; nQ < nCount; ++nQ)
            {
                InteropDependencies.PropertiesPanel.Question argsQ = args.Questions[nQ];
                QuizQuestion vmQuestion = Questions[nQ];

                vmQuestion.SelectedQuestionType = argsQ.Type;
                vmQuestion.QuestionText = argsQ.QuestionText;
                // Indices are renumbered from zero in model order, so positions stay contiguous
                // after deletions.
                vmQuestion.QuestionIndex = nQuestionIndex++;
                vmQuestion.DisplayFeedback = argsQ.DisplayFeedback;
                vmQuestion.CorrectFeedbackAction = argsQ.CorrectAction;
                vmQuestion.CorrectFeedback = argsQ.CorrectFeedback;
                vmQuestion.CorrectUrl = argsQ.CorrectUrl;
                vmQuestion.CorrectTime = argsQ.CorrectJumpTime;
                vmQuestion.CorrectMarker = argsQ.CorrectMarker;
                vmQuestion.CorrectMarkerTime = argsQ.CorrectMarkerTime;

                vmQuestion.IncorrectFeedbackAction = argsQ.IncorrectAction;
                vmQuestion.IncorrectFeedback = argsQ.IncorrectFeedback;
                vmQuestion.IncorrectUrl = argsQ.IncorrectUrl;
                vmQuestion.IncorrectTime = argsQ.IncorrectJumpTime;
                vmQuestion.IncorrectMarker = argsQ.IncorrectMarker;
                vmQuestion.IncorrectMarkerTime = argsQ.IncorrectMarkerTime;
                vmQuestion.IsQuestionTrue = argsQ.Type == InteropDependencies.PropertiesPanel.QuestionType.True_False ? argsQ.IsTrue : true;

                // Null answers clear the list entirely, including any add-answer item.
                if (argsQ.Answers is null)
                {
                    vmQuestion.QuestionAnswers.Clear();
                }
                else
                {
                    // The answer count should be the same as ViewModel count; but either way build up to the count of ViewModel answers
                    int ans_count = Math.Min(argsQ.Answers.Count, vmQuestion.QuestionAnswers.Count);

                    int nAnswerIndex = 0;
                    for (int nA = 0; nA < ans_count; ++nA)
                    {
                        InteropDependencies.PropertiesPanel.QuestionAnswer argsA = argsQ.Answers[nA];
                        QuestionAnswers vmAnswer = vmQuestion.QuestionAnswers[nA];

                        vmAnswer.IsAddAnswerItem = false;
                        vmAnswer.AnswerText = argsA.AnswerText;
                        vmAnswer.IsCorrect = argsA.IsCorrect;
                        vmAnswer.AnswerIndex = nAnswerIndex++;
                    }

                    // Extra items are kept in two cases; otherwise the surplus is trimmed. Exactly
                    // one extra item is kept if it is the trailing add-answer item. Exactly two
                    // extra are kept if they are a pending answer followed by the add-answer item
                    // in the same quiz. Both cases also require the count not to exceed the
                    // panel's maximum.
                    if (vmQuestion.QuestionAnswers.Count > argsQ.Answers.Count)
                    {
                        // check if the "+ New Answer" item needs to be added as well (this is added for new quizzes)
                        if (vmQuestion.QuestionAnswers.Count == argsQ.Answers.Count + 1 &&
                            vmQuestion.QuestionAnswers[vmQuestion.QuestionAnswers.Count - 1].IsAddAnswerItem &&
                            vmQuestion.QuestionAnswers.Count <= _propertiesPanel.GetMaxAnswers())
                        {
                            // do not remove the answer
                        }// see if both the answer and "+ New Answer" item are present (and that the new answer entry does exist)
                        else if (vmQuestion.QuestionAnswers.Count == argsQ.Answers.Count + 2 &&
                            vmQuestion.QuestionAnswers[vmQuestion.QuestionAnswers.Count - 1].IsAddAnswerItem && !vmQuestion.QuestionAnswers[vmQuestion.QuestionAnswers.Count - 2].IsAddAnswerItem &&
                            previousId == args.ID && vmQuestion.QuestionAnswers.Count <= _propertiesPanel.GetMaxAnswers())
                        {
                            // do not remove the answer
                        }
                        else
                        {
                            // In case the ViewModel question has more items than actually provided
                            // Needed to do a separate one for this case
                            while (vmQuestion.QuestionAnswers.Count > argsQ.Answers.Count)
                            {
                                // Removing at the model count repeatedly drops surplus items from
                                // the tail end until counts match.
                                vmQuestion.QuestionAnswers.RemoveAt(argsQ.Answers.Count);
                            }
                        }
                    }
                    else
                    {
                        // In case we have more answers in questions than in ViewModel ones
                        for (int nA = vmQuestion.QuestionAnswers.Count; nA < argsQ.Answers.Count; ++nA)
                        {
                            InteropDependencies.PropertiesPanel.QuestionAnswer argsA = argsQ.Answers[nA];

                            vmQuestion.QuestionAnswers.Add(new QuestionAnswers(_propertiesPanel, vmQuestion, nAnswerIndex++)
                            {
                                AnswerText = argsA.AnswerText,
                                IsCorrect = argsA.IsCorrect
                            });
                        }
                    }

                    // Ensure consistency
                    vmQuestion.EnsureAddAnswerItem();
                    // Each question's answers are told to refresh after reconciliation, whichever
                    // branch ran.
                    vmQuestion.NotifyAllAnswers();
                }
            }

            // Remove any excess questions that are still in the question collection
            if (Questions.Count > args.Questions.Count)
            {
                while (Questions.Count > args.Questions.Count)
                {
                    Questions.RemoveAt(args.Questions.Count);
                }
            }
            else
            {
                // In case we have more questions in collection than in ViewModel ones
                for (int nCollection = Questions.Count; nCollection < args.Questions.Count; ++nCollection)
                {
                    InteropDependencies.PropertiesPanel.Question argsQ = args.Questions[nCollection];
                    // New questions also take their collapsed state from the model, which existing
                    // questions do not receive on update.
                    var vmQuestion = new QuizQuestion(_propertiesPanel, this, nQuestionIndex++)
                    {
                        SelectedQuestionType = argsQ.Type,
                        QuestionText = argsQ.QuestionText,
                        PanelIsCollapsed = argsQ.Collapsed,
                        DisplayFeedback = argsQ.DisplayFeedback,
                        CorrectFeedback = argsQ.CorrectFeedback,
                        CorrectFeedbackAction = argsQ.CorrectAction,
                        CorrectUrl = argsQ.CorrectUrl,
                        CorrectTime = argsQ.CorrectJumpTime,
                        CorrectMarker = argsQ.CorrectMarker,
                        CorrectMarkerTime = argsQ.CorrectMarkerTime,
                        IncorrectFeedbackAction = argsQ.IncorrectAction,
                        IncorrectFeedback = argsQ.IncorrectFeedback,
                        IncorrectUrl = argsQ.IncorrectUrl,
                        IncorrectTime = argsQ.IncorrectJumpTime,
                        IncorrectMarker = argsQ.IncorrectMarker,
                        IncorrectMarkerTime = argsQ.IncorrectMarkerTime,
                        IsQuestionTrue = argsQ.Type == InteropDependencies.PropertiesPanel.QuestionType.True_False ? argsQ.IsTrue : true
                    };

                    if (argsQ.Answers is null)
                    {
                        vmQuestion.QuestionAnswers.Clear();
                    }
                    else
                    {
                        var answerObCollection = new ObservableCollection<QuestionAnswers>();
                        int nAnswerIndex = 0;
                        foreach (var arg in argsQ.Answers)
                        {
                            answerObCollection.Add(new QuestionAnswers(_propertiesPanel, vmQuestion, nAnswerIndex++)
                            {
                                AnswerText = arg.AnswerText,
                                IsCorrect = arg.IsCorrect
                            });
                        }
                        // The list is cleared before the freshly built answers are added, so it
                        // matches the model's order exactly.
                        vmQuestion.QuestionAnswers.Clear();
                        vmQuestion.QuestionAnswers.AddRange(answerObCollection);

                        // Ensure consistency
                        vmQuestion.EnsureAddAnswerItem();
                    }
                    Questions.Add(vmQuestion);
                }
            }

            // After an add request, focus goes to the last question, where the newly added one is
            // expected to be.
            if (IsAddingNewQuestion && Questions.Count > 0)
            {
                Questions[Questions.Count - 1].IsQuestionTextFocused = true;
            }

            // Cleared after every quiz update, whether or not a question was focused.
            IsAddingNewQuestion = false;
            NotifyAllQuestions();
        }

        /// <summary>
        /// GENERAL selects tab 0 and focuses the quiz name, QUESTIONS selects tab 1, and any other
        /// value leaves the tab unchanged. The panel is opened in every case.
        /// </summary>
        private void SwitchQuizTabAndSetFocus(WPFCommonFiles.DataTypes.QuizTabType quizTabType)
        {
            switch (quizTabType)
            {
                case WPFCommonFiles.DataTypes.QuizTabType.GENERAL:
                    SelectedQuizTabIndex = 0;
                    IsQuizNameFocused = true;
                    break;
                case WPFCommonFiles.DataTypes.QuizTabType.QUESTIONS:
                    SelectedQuizTabIndex = 1;
                    break;
                default:
                    break;
            }
            _propertiesPanelVisualStateViewModel.IsPanelOpen = true;
        }

        private bool _IsAddingNewQuestion = false;
        public bool IsAddingNewQuestion
        {
            get { return _IsAddingNewQuestion; }
            set
            {
                SetProperty(ref _IsAddingNewQuestion, value);
            }
        }

        private int _SelectedQuizTabIndex = 0;
        public int SelectedQuizTabIndex
        {
            get { return _SelectedQuizTabIndex; }
            set
            {
                SetProperty(ref _SelectedQuizTabIndex, value);
            }
        }

        private bool _IsQuizNameFocused = false;
        public bool IsQuizNameFocused
        {
            get { return _IsQuizNameFocused; }
            set
            {
                SetProperty(ref _IsQuizNameFocused, value);
            }
        }

        #region MaxAnswers

        /// <summary>
        /// Static, so shared by all instances. The first positive value fetched is cached, while
        /// zero or less makes each read query the panel again.
        /// </summary>
        private static int _MaxAnswers = 0;

        public int MaxAnswers
        {
            get
            {
                if (_MaxAnswers > 0)
                    return _MaxAnswers;

                _MaxAnswers = _propertiesPanel.GetMaxAnswers();
                return _MaxAnswers;
            }
        }

        #endregion

        #region QuizID

        private long _QuizID;

        public long QuizID
        {
            get
            {
                return _QuizID;
            }
            set
            {
                SetProperty(ref _QuizID, value);
            }
        }

        #endregion

        #region QuizName

        private string _QuizName;

        /// <summary>
        /// Sent to the panel on every change, including when UpdateQuizProperties loads a different
        /// name from the model.
        /// </summary>
        public string QuizName
        {
            get
            {
                return _QuizName;
            }
            set
            {
                if (_QuizName == value)
                    return;

                _QuizName = value;
                _propertiesPanel.SetQuizName(_QuizName);
                OnPropertyChanged(nameof(QuizName));
            }
        }

        #endregion

        #region MaxQuizNameLength

        /// <summary>
        /// Cached like _MaxAnswers: static, shared, and re-queried while not positive.
        /// </summary>
        private static int _MaxQuizNameLength = 0;

        public int MaxQuizNameLength
        {
            get
            {
                if (_MaxQuizNameLength > 0)
                    return _MaxQuizNameLength;

                _MaxQuizNameLength = _propertiesPanel.GetMaxQuizTextLength();
                return _MaxQuizNameLength;
            }
        }

        #endregion

        #region QuizResults

        private bool _QuizResults = false;

        /// <summary>
        /// Sent to the panel only when the value changes.
        /// </summary>
        public bool QuizResults
        {
            get
            {
                return _QuizResults;
            }
            set
            {
                if (_QuizResults == value)
                    return;

                _QuizResults = value;
                _propertiesPanel.SetQuizResults(_QuizResults);
                OnPropertyChanged(nameof(QuizResults));
            }
        }

        #endregion

        #region QuizGraded

        private bool _QuizGraded = false;

        /// <summary>
        /// Besides sending the value, it refreshes every question's answers and raises
        /// RadioButtonVisibility, since grading affects how answers are shown.
        /// </summary>
        public bool QuizGraded
        {
            get
            {
                return _QuizGraded;
            }
            set
            {
                if (_QuizGraded == value)
                    return;

                _QuizGraded = value;
                _propertiesPanel.SetQuizGraded(_QuizGraded);
                OnPropertyChanged(nameof(QuizGraded));

                if (Questions is not null)
                {
                    foreach (var question in Questions)
                    {
                        question.NotifyAllAnswers();
                    }
                }

                OnPropertyChanged("RadioButtonVisibility");
            }
        }

        #endregion

        /// <summary>
        /// Asks every question to refresh itself; called after quiz updates, additions and moves.
        /// </summary>
        public void NotifyAllQuestions()
        {
            foreach (var question in Questions)
            {
                question.UpdateQuestion();
            }
        }

        #region AddQuestionCommand

        private ICommand _AddQuestionCommand;

        public ICommand AddQuestionCommand
        {
            get
            {
                return _AddQuestionCommand ?? (_AddQuestionCommand = new RelayCommand(
                                                                    () =>
                                                                    {
                                                                        AddQuestion();
                                                                    },
                                                                    () =>
                                                                    {
                                                                        return true;
                                                                    }));
            }
        }

        /// <summary>
        /// The flag is set before asking the panel to add the question, so the quiz update that
        /// brings it in focuses the last question.
        /// </summary>
        protected virtual void AddQuestion()
        {
            IsAddingNewQuestion = true;
            _propertiesPanel.AddQuizQuestion();
            NotifyAllQuestions();
        }

        #endregion

        #region PreviewQuizCommand

        /// <summary>
        /// Enables preview only while at least one question exists.
        /// </summary>
        protected bool CanPreviewQuiz
        {
            get
            {
                return Questions.Count > 0;
            }
        }

        private ICommand _PreviewQuizCommand;

        public ICommand PreviewQuizCommand
        {
            get
            {
                return _PreviewQuizCommand ?? (_PreviewQuizCommand = new RelayCommand(
                                                                    () =>
                                                                    {
                                                                        PreviewQuiz();
                                                                    },
                                                                    () =>
                                                                    {
                                                                        return CanPreviewQuiz;
                                                                    }));
            }
        }

        /// <summary>
        /// Virtual so derived classes can replace how a preview is launched.
        /// </summary>
        protected virtual void PreviewQuiz()
        {
            EditorGate.PreviewQuiz();
        }

        #endregion

        /// <summary>
        /// Ignores out-of-range or equal indices. For example, with 3 questions MoveItems(0, 3)
        /// does nothing because 3 is not below the count. Valid moves go to the panel, and
        /// Questions itself is not reordered here.
        /// </summary>
        public override void MoveItems(int nOldIndex, int nNewIndex)
        {
            if (nOldIndex < 0 || nOldIndex >= Questions.Count ||
                nNewIndex < 0 || nNewIndex >= Questions.Count ||
                nOldIndex == nNewIndex)
                return;

            _propertiesPanel.MoveQuestionIndex(nOldIndex, nNewIndex);

            NotifyAllQuestions();
        }
        #endregion Quiz Section
    }
}
