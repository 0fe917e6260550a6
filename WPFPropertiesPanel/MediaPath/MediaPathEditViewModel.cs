/*
 * Backs the media path editing panel: it copies editor state into bindable properties and sends
 * user changes back to the editor. UpdateUI writes incoming args straight into backing fields and
 * raises notifications itself, so refreshing the panel never calls back into the path edit gate.
 * The public setters do call the gate, but only when the value really changes and is not a None or
 * null placeholder. Edit mode is toggled through the coordinator. The constructor subscribes to
 * two events: one refreshes IsFinishEditState when the editor's editing mode changes, and the
 * other stops editing when a different tab is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using WPFCommonFiles.Effects;
using WPFCommonFiles.Interfaces;
using WPFCommonFiles.MediaPath;
using InteropDependencies;
using InteropDependencies.Effects;
using InteropDependencies.PathEdit;
using InteropDependencies.PropertiesPanel;
using Prism.Commands;
using Prism.Mvvm;
using WPFPropertiesPanel.Effects;
using WPFPropertiesPanel.PathEdit;
using WPFPropertiesPanel.SelectionLogic;
using WPFPropertiesPanel.ViewModel;

namespace WPFPropertiesPanel.MediaPath
{
    public class MediaPathEditViewModel : BindableBase, IMediaPathEditViewModel
    {

        /// <summary>
        /// Supplies both the path edit gate and the editing-mode event; the gate is fetched again
        /// through _pathEditGate on every use.
        /// </summary>
        private readonly IEditorInterop _editorGate;
        private readonly ISelectedTabManager _selectedTabManager;
        private readonly IMediaPathEditCoordinator _mediaPathEditCoordinator;
        private readonly IPropertiesPanel _propertiesPanel;
        public ITimelineSelectionState TimelineSelectionState { get; }
        public IEffectModifier EffectModifier { get; }
        public IPropertiesExpander PropertiesExpander { get; }
        public IBypassableEffectViewModel BypassableEffectViewModel { get; }



        public MediaPathEditViewModel(
            IEditorInterop editorInterop,
            IPropertiesPanel propertiesPanel,
            ITimelineSelectionState timelineSelectionState,
            IEffectModifier effectModifier,
            ISelectedTabManager selectedTabManager,
            IMediaPathEditCoordinator mediaPathEditCoordinator)
        {
            // Every dependency is required, and a null argument throws ArgumentNullException
            // before any event subscription is made.
            _editorGate = editorInterop
                          ?? throw new ArgumentNullException(nameof(editorInterop));
            _propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            EffectModifier = effectModifier ?? throw new ArgumentNullException(nameof(effectModifier));
            _selectedTabManager = selectedTabManager ?? throw new ArgumentNullException(nameof(selectedTabManager));
            _mediaPathEditCoordinator = mediaPathEditCoordinator ?? throw new ArgumentNullException(nameof(mediaPathEditCoordinator));
            PropertiesExpander = new PropertiesExpander();

            // EffectDef is an expression-bodied property returning EffectCollections.MediaPathDef,
            // so it can be read here even though it is declared further down.
            BypassableEffectViewModel = new BypassableEffectViewModel(_propertiesPanel, this.EffectDef);
            // Offers four fixed interpolater choices with no None entry, in line with the setter
            // below, which never sends None to the gate.
            InterpolaterTypeItems = new List<PathInterpolaterTypeItem>
            {
                new PathInterpolaterTypeItem(PathInterpolaterType.EaseBoth),
                new PathInterpolaterTypeItem(PathInterpolaterType.EaseIn),
                new PathInterpolaterTypeItem(PathInterpolaterType.EaseOut),
                new PathInterpolaterTypeItem(PathInterpolaterType.EaseNone)
            };

            _editorGate.MediaPathEditingModeChanged += OnMediaPathEditingModeChanged;
            _selectedTabManager.SelectedTabChanged += OnSelectedTabChanged;
        }


        /// <summary>
        /// Runs on every tab change but only acts when the new current tab is not MediaPath. The
        /// call goes directly to the path edit gate, not through the coordinator.
        /// </summary>
        void OnSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // End edit mode when changing tab
            if (_selectedTabManager.GetCurrentTab() != WPFCommonFiles.DataTypes.MediaTabType.MediaPath)
            {
                _pathEditGate.StopEditingMediaPath();
            }
        }

        /// <summary>
        /// The event args are not read. IsAnySelectedMediaInMediaPathEditingMode is computed on
        /// each read, so announcing the dependent IsFinishEditState is enough.
        /// </summary>
        void OnMediaPathEditingModeChanged(object sender, PathEditingModeChangedEventArgs e)
        {
            RaisePropertyChanged(nameof(IsFinishEditState));
        }

        public EffectDef EffectDef => EffectCollections.MediaPathDef;

        /// <summary>
        /// Not cached: each access asks the editor for the gate again, so every call below uses
        /// whatever gate the editor returns at that moment.
        /// </summary>
        private IPathEditGate _pathEditGate => _editorGate.GetPathEditGate();

        void ChangeMediaPathEditMode()
        {
            _mediaPathEditCoordinator.ChangeEditMode();
        }

        bool CanChangeMediaPathEditMode()
        {
            return _mediaPathEditCoordinator.CanChangeEditMode();
        }

        void TurnOffMediaPathEditMode()
        {
            _mediaPathEditCoordinator.TurnOffEditMode();
        }

        private ICommand _changeMediaPathEditModeCommand;
        public ICommand ChangeMediaPathEditModeCommand
        {
            get
            {
                // Created lazily and then reused. ObservesProperty makes Prism re-check
                // CanExecute, which is the coordinator's CanChangeEditMode, whenever
                // AllowMediaPathEditing raises PropertyChanged.
                return _changeMediaPathEditModeCommand ?? (_changeMediaPathEditModeCommand = new DelegateCommand(ChangeMediaPathEditMode, CanChangeMediaPathEditMode)
                    .ObservesProperty(() => AllowMediaPathEditing));
            }
        }

        private ICommand _turnOffMediaPathEditModeCommand;
        public ICommand TurnOffMediaPathEditModeCommand
        {
            get
            {
                // Has no CanExecute delegate, so this command is always enabled, and the decision
                // is left to the coordinator.
                return _turnOffMediaPathEditModeCommand ?? (_turnOffMediaPathEditModeCommand = new DelegateCommand(TurnOffMediaPathEditMode));
            }
        }

        bool IsAnySelectedMediaInMediaPathEditingMode => _pathEditGate.IsAnySelectedMediaInMediaPathEditingMode();

        public bool IsFinishEditState
        {
            // For example, if editing is allowed but no selected media is in path editing mode,
            // the result is false.
            get { return AllowMediaPathEditing && IsAnySelectedMediaInMediaPathEditingMode; }
        }

        private bool _allowMediaPathEditing;

        public bool AllowMediaPathEditing
        {
            get { return _allowMediaPathEditing; }
            set
            {
                // The result of SetProperty is ignored, so IsFinishEditState is re-announced on
                // every assignment, whether or not the value changed.
                SetProperty(ref _allowMediaPathEditing, value);
                RaisePropertyChanged(nameof(IsFinishEditState));

                // Every false assignment asks the coordinator to turn edit mode off, including
                // repeated ones from UpdateUI, so losing permission also ends any edit in
                // progress.
                if (!_allowMediaPathEditing)
                {
                    _mediaPathEditCoordinator.TurnOffEditMode();
                }
            }
        }

        private bool _isAnyMediaPathPointSelected;
        public bool IsAnyMediaPathPointSelected
        {
            get { return _isAnyMediaPathPointSelected; }
            set { SetProperty(ref _isAnyMediaPathPointSelected, value); }
        }

        /// <summary>
        /// These four flags are asked of the gate on each read and have no backing fields. They
        /// refresh only when something raises their names, as CurrentMediaPathLineType and UpdateUI
        /// do.
        /// </summary>
        public bool IsLineTypeLinearInLinearOutEnabled => CanChangeAnySelectedKeyframeToLineType(PathLineType.LinearInLinearOut);

        public bool IsLineTypeLinearInCurvedOutEnabled => CanChangeAnySelectedKeyframeToLineType(PathLineType.LinearInCurvedOut);

        public bool IsLineTypeCurvedInLinearOutEnabled => CanChangeAnySelectedKeyframeToLineType(PathLineType.CurvedInLinearOut);

        public bool IsLineTypeCurvedInCurvedOutEnabled => CanChangeAnySelectedKeyframeToLineType(PathLineType.CurvedInCurvedOut);

        private bool CanChangeAnySelectedKeyframeToLineType(PathLineType type)
        {
            return _pathEditGate.CanChangeAnySelectedMediaPathKeyframeToLineType(type);
        }

        private PathLineType _currentMediaPathLineType;
        public PathLineType CurrentMediaPathLineType
        {
            get { return _currentMediaPathLineType; }
            set
            {
                // The gate is called only for a real change to a type other than None, so None can
                // be held here without being written back to the editor.
                if (SetProperty(ref _currentMediaPathLineType, value) && _currentMediaPathLineType != PathLineType.None)
                {
                    _pathEditGate.SetMediaPathLineType(_currentMediaPathLineType);
                }

                // All four enabled flags are re-announced on every assignment, even an unchanged
                // or None one, so bindings re-query the gate after SetMediaPathLineType.
                RaisePropertyChanged(nameof(IsLineTypeLinearInLinearOutEnabled));
                RaisePropertyChanged(nameof(IsLineTypeLinearInCurvedOutEnabled));
                RaisePropertyChanged(nameof(IsLineTypeCurvedInLinearOutEnabled));
                RaisePropertyChanged(nameof(IsLineTypeCurvedInCurvedOutEnabled));
            }
        }

        /// <summary>
        /// Built once in the constructor and never changed afterwards.
        /// </summary>
        public IEnumerable<PathInterpolaterTypeItem> InterpolaterTypeItems { get; }

        private PathInterpolaterType _currentMediaPathInterpolaterType;
        public PathInterpolaterType CurrentMediaPathInterpolaterType
        {
            get { return _currentMediaPathInterpolaterType; }
            set
            {
                // Follows the same rule as the line type: only a changed, non-None value reaches
                // the gate.
                if (SetProperty(ref _currentMediaPathInterpolaterType, value) && _currentMediaPathInterpolaterType != PathInterpolaterType.None)
                {
                    _pathEditGate.SetMediaPathPointInterpolaterType(_currentMediaPathInterpolaterType);
                }
            }
        }

        public void UpdateUI(UpdateUIEventArgs args)
        {
            BasicEventArgs basicArgs = args.BaseArgs;
            // Without base args nothing is updated, not even AllowMediaPathEditing.
            if (basicArgs == null)
            {
                return;
            }

            // Goes through the public setter, so a false value here also turns edit mode off
            // through the coordinator.
            AllowMediaPathEditing = basicArgs.AllowMediaPathEditing;

            var mediaPathArgs = args.MediaPathArgs;
            // With base args but no media path args, only the editing permission is refreshed.
            if (mediaPathArgs == null)
            {
                return;
            }

            // Backing fields are written directly, bypassing the setters, so mirroring editor
            // state never calls the gate's Set methods. Each write is followed by its own
            // notification.
            _currentMediaPathLineType = mediaPathArgs.PathLineType;
            RaisePropertyChanged(nameof(CurrentMediaPathLineType));
            RaisePropertyChanged(nameof(IsLineTypeLinearInLinearOutEnabled));
            RaisePropertyChanged(nameof(IsLineTypeLinearInCurvedOutEnabled));
            RaisePropertyChanged(nameof(IsLineTypeCurvedInLinearOutEnabled));
            RaisePropertyChanged(nameof(IsLineTypeCurvedInCurvedOutEnabled));

            _currentMediaPathInterpolaterType = mediaPathArgs.PathInterpolaterType;
            RaisePropertyChanged(nameof(CurrentMediaPathInterpolaterType));

            _isAnyMediaPathPointSelected = mediaPathArgs.IsAnyMediaPathPointSelected;
            RaisePropertyChanged(nameof(IsAnyMediaPathPointSelected));

            // A null value is stored and announced as it is; the setter's null check does not
            // apply here.
            _autoOrient = mediaPathArgs.AutoOrient;
            RaisePropertyChanged(nameof(AutoOrient));
        }

        private bool? _autoOrient;
        public bool? AutoOrient
        {
            get { return _autoOrient; }
            set
            {
                // Only a changed, non-null value is sent to the gate, so assigning null leaves the
                // editor as it was.
                if (SetProperty(ref _autoOrient, value) && _autoOrient != null)
                {
                    _pathEditGate.SetAutoOrient(_autoOrient.Value);
                }
            }
        }

    }
}
