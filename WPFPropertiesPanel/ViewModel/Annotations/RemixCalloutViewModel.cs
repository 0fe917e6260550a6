/*
 * Keeps the properties panel's remix-callout section in sync with the callout being edited, in
 * both directions. UpdateRemixCalloutSectionProperties reads a RemixCalloutEventArgs snapshot into
 * the bound properties. Each property setter, when SetProperty reports a change, forwards the new
 * value to the injected IPropertiesPanel, tagged CalloutType.RemixCallout. The Is...Revertable
 * flags come from the same snapshot and decide what the revert commands, above all
 * RevertRemixCallout, send back to the panel. The update path uses those same setters, so a
 * refresh also pushes back to the panel every value that differs from the one already held.
 */
using InteropDependencies.Annotations;
using InteropDependencies.PropertiesPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Interfaces;
using WPFCommonViewModel.Command;
using WPFCommonViewModel.ViewModel;
using WPFPropertiesPanel.Presets;
using InteropDependencies.Project;
using Theming.PickerControl;
using Theming.Colors;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    /// <summary>
    /// Also serves as an IControlCommandCombinerProvider by handing out the injected combiner
    /// through ControlCommandCombiner, which is otherwise unused here.
    /// </summary>
    public class RemixCalloutViewModel : ViewModelBase, IRemixCalloutViewModel, IControlCommandCombinerProvider
    {
        /// <summary>
        /// Target of every change and revert this class issues; each call passes
        /// CalloutType.RemixCallout.
        /// </summary>
        private readonly IPropertiesPanel _propertiesPanel;
        /// <summary>
        /// Supplies two setters: the Callout-category property setter passed with colour and number
        /// changes, and the separate revert setter that every value revert passes.
        /// </summary>
        private readonly IGetPropertySetterProvider _getPropertySetterProvider;
        private readonly IControlCommandCombiner _controlCommandCombiner;

        public ICalloutSelectionStateViewModel CalloutSelectionStateViewModel { get; }
        /// <summary>
        /// Built once in the constructor from the theme picker factory; the factory itself is not
        /// stored.
        /// </summary>
        public IThemePickerViewModel CalloutPropertiesPanelThemePickerViewModel { get; }
        public IThemeColorPaletteFactory ThemeColorPaletteFactory { get; }
        public ITimelineSelectionState TimelineSelectionState { get; }
        public IPresetableAnnotationViewModel PresetableAnnotationViewModel { get; }

        /// <summary>
        /// Both swatches start visible and are hidden only when an update reports that the colour
        /// is indeterminate.
        /// </summary>
        private bool _showRemixCalloutFillColorSwatch = true;
        private bool _showRemixCalloutBorderColorSwatch = true;
        public RemixCalloutViewModel(IPropertiesPanel propertiesPanel,
                                     IGetPropertySetterProvider getPropertySetterProvider,
                                     IControlCommandCombiner controlCommandCombiner,
                                     ICalloutSelectionStateViewModel calloutSelectionStateViewModel,
                                     IThemePickerFactory themePickerFactory,
                                     IThemeColorPaletteFactory themeColorPaletteFactory,
                                     ITimelineSelectionState timelineSelectionState,
                                     IPresetableAnnotationViewModel presetableAnnotationViewModel)
        {
            // Every dependency is required, and a null argument throws ArgumentNullException
            // during construction.
            _propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
            _getPropertySetterProvider = getPropertySetterProvider ?? throw new ArgumentNullException(nameof(getPropertySetterProvider));
            _controlCommandCombiner = controlCommandCombiner ?? throw new ArgumentNullException(nameof(controlCommandCombiner));
            CalloutSelectionStateViewModel = calloutSelectionStateViewModel ?? throw new ArgumentNullException(nameof(calloutSelectionStateViewModel));
            ThemeColorPaletteFactory = themeColorPaletteFactory ?? throw new ArgumentNullException(nameof(themeColorPaletteFactory));
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            PresetableAnnotationViewModel = presetableAnnotationViewModel ?? throw new ArgumentNullException(nameof(presetableAnnotationViewModel));

            // The picker factory is used only to build the picker below, so it is checked here
            // instead of being stored with a null-coalescing throw.
            if (themePickerFactory == null)
            {
                throw new ArgumentNullException(nameof(themePickerFactory));
            }

            CalloutPropertiesPanelThemePickerViewModel = themePickerFactory.CreateCalloutThemePicker();
        }

        #region Callout

        /// <summary>
        /// The selected shape item; null means that no single shape is shown.
        /// </summary>
        private CalloutShapeComboBoxItem _currentRemixCallout;
        public CalloutShapeComboBoxItem CurrentRemixCallout
        {
            get => _currentRemixCallout;
            set
            {
                if (SetProperty(ref _currentRemixCallout, value))
                {
                    // Only a change to a non-null item makes the panel switch the callout.
                    // Clearing the selection, as UpdateCurrentCalloutShape does for a missing or
                    // unknown shape, sends nothing.
                    if (_currentRemixCallout != null)
                    {
                        // Turns the item's shape into the file name the panel expects. This is the
                        // reverse of RemixCalloutFileToShapeMap, which UpdateCurrentCalloutShape
                        // uses.
                        var remixCalloutFile = CalloutConverter.RemixCalloutShapeToFileMap[_currentRemixCallout.CalloutShape];
                        _propertiesPanel.ChangeCalloutType(CalloutType.RemixCallout, remixCalloutFile, "remix");
                    }
                }
            }
        }
        #endregion Callout

        #region FillStyle

        private RemixCalloutFillStyle _currentRemixCalloutFillStyle;
        public RemixCalloutFillStyle CurrentRemixCalloutFillStyle
        {
            get => _currentRemixCalloutFillStyle;
            set
            {
                if (SetProperty(ref _currentRemixCalloutFillStyle, value))
                {
                    // Styles travel to the panel as strings. CalloutConverter's StringToFillStyle,
                    // used during updates, turns them back into the enum.
                    var calloutFillStyle = CalloutConverter.FillStyleToString(_currentRemixCalloutFillStyle);
                    _propertiesPanel.ChangeCalloutStringPropertyValue(CalloutType.RemixCallout,
                                                                               PropertyType.RemixFillStyle, 
                                                                               calloutFillStyle);
                }
            }
        }
        #endregion FillStyle

        #region Fill

        private Color _remixCalloutFillColor;
        public Color RemixCalloutFillColor
        {
            get => _remixCalloutFillColor;
            set
            {
                // Colour changes carry the Callout-category property setter; assigning the colour
                // already held sends nothing.
                if (SetProperty(ref _remixCalloutFillColor, value))
                {
                    _propertiesPanel.ChangeAnnotationColorProperty(CalloutType.RemixCallout,
                                                                   CalloutPropertyType.Fill,
                                                                   _remixCalloutFillColor,
                                                                   _getPropertySetterProvider.GetPropertySetter(PropertyCategory.Callout));
                }
            }
        }

        /// <summary>
        /// Only toggles swatch visibility; unlike the value properties, it sends nothing to the
        /// panel.
        /// </summary>
        public bool ShowRemixCalloutFillColorSwatch
        {
            get => _showRemixCalloutFillColorSwatch;
            set { 
                SetProperty(ref _showRemixCalloutFillColorSwatch, value);
            }
        }

        private double _remixCalloutFillOpacity;
        public double RemixCalloutFillOpacity
        {
            get => _remixCalloutFillOpacity;
            set
            {
                if (SetProperty(ref _remixCalloutFillOpacity, value))
                {
                    // Opacity is held on a 0 to 100 scale and sent as a fraction: 75 becomes 0.75.
                    _propertiesPanel.ChangeAnnotationDoubleProperty(CalloutType.RemixCallout, PropertyType.RemixFillOpacity, _remixCalloutFillOpacity / 100.0,
                        _getPropertySetterProvider.GetPropertySetter(PropertyCategory.Callout));
                }
            }
        }
        #endregion Fill

        #region Stroke

        private RemixCalloutStrokeStyle _currentRemixCalloutStrokeStyle;
        public RemixCalloutStrokeStyle CurrentRemixCalloutStrokeStyle
        {
            get => _currentRemixCalloutStrokeStyle;
            set
            {
                if (SetProperty(ref _currentRemixCalloutStrokeStyle, value))
                {
                    // Converted to a string the same way as the fill style; StringToStrokeStyle
                    // reverses it during updates.
                    var calloutStrokeStyle = CalloutConverter.StrokeStyleToString(_currentRemixCalloutStrokeStyle);
                    _propertiesPanel.ChangeCalloutStringPropertyValue(CalloutType.RemixCallout,
                                                                               PropertyType.RemixStrokeStyle,
                                                                               calloutStrokeStyle);
                }
            }
        }

        private Color _remixCalloutBorderColor;
        public Color RemixCalloutBorderColor
        {
            get => _remixCalloutBorderColor;
            set
            {
                if (SetProperty(ref _remixCalloutBorderColor, value))
                {
                    _propertiesPanel.ChangeAnnotationColorProperty(CalloutType.RemixCallout,
                                                                   CalloutPropertyType.Border,
                                                                   _remixCalloutBorderColor,
                                                                   _getPropertySetterProvider.GetPropertySetter(PropertyCategory.Callout));
                }
            }
        }

        public bool ShowRemixCalloutBorderColorSwatch
        {
            get => _showRemixCalloutBorderColorSwatch;
            set
            {
                SetProperty(ref _showRemixCalloutBorderColorSwatch, value);
            }
        }

        private double _remixCalloutBorderThickness;
        public double RemixCalloutBorderThickness
        {
            get => _remixCalloutBorderThickness;
            set
            {
                if (SetProperty(ref _remixCalloutBorderThickness, value))
                {
                    // Thickness is the only value guarded by IsReady. A change made before the
                    // panel is ready is stored here but not sent, and nothing in this class
                    // resends it unless the value changes again.
                    if (_propertiesPanel.IsReady)
                    {
                        _propertiesPanel.ChangeAnnotationDoubleProperty(CalloutType.RemixCallout,
                                                                               PropertyType.RemixStrokeThickness,
                                                                               _remixCalloutBorderThickness,
                                                                               _getPropertySetterProvider.GetPropertySetter(PropertyCategory.Callout));
                    }
                }
            }
        }

        private double _remixCalloutBorderOpacity;
        public double RemixCalloutBorderOpacity
        {
            get => _remixCalloutBorderOpacity;
            set
            {
                if (SetProperty(ref _remixCalloutBorderOpacity, value))
                {
                    // Same scale conversion as fill opacity: 40 becomes 0.4.
                    _propertiesPanel.ChangeAnnotationDoubleProperty(CalloutType.RemixCallout,
                                                                               PropertyType.RemixStrokeOpacity,
                                                                               _remixCalloutBorderOpacity / 100.0,
                                                                               _getPropertySetterProvider.GetPropertySetter(PropertyCategory.Callout));
                }
            }
        }

        #endregion Stroke

        #region Revert

        // Shape
        private bool _isRemixCalloutShapeRevertable;
        /// <summary>
        /// Like the other revertable flags below, this is set only by
        /// UpdateRemixCalloutSectionProperties and read by RevertRemixCallout when it decides what
        /// to revert.
        /// </summary>
        public bool IsRemixCalloutShapeRevertable
        {
            get => _isRemixCalloutShapeRevertable;
            set { SetProperty(ref _isRemixCalloutShapeRevertable, value); }
        }

        private ICommand _revertRemixCalloutShapeCommand;
        /// <summary>
        /// Created on first access and cached. CanExecute always returns true, so the command never
        /// disables itself, and the revertable flags are the only signal that a revert applies.
        /// </summary>
        public ICommand RevertRemixCalloutShapeCommand => _revertRemixCalloutShapeCommand ?? (_revertRemixCalloutShapeCommand = new RelayCommand(() =>
                                                          {
                                                              // The shape revert passes no property setter, unlike
                                                              // the value reverts below.
                                                              _propertiesPanel.RevertCalloutShape(CalloutType.RemixCallout);
                                                          }, () => true));
        // FillColor
        private bool _isRemixCalloutFillRevertable;
        public bool IsRemixCalloutFillRevertable
        {
            get => _isRemixCalloutFillRevertable;
            set { SetProperty(ref _isRemixCalloutFillRevertable, value); }
        }

        private ICommand _revertRemixCalloutFillColorCommand;
        public ICommand RevertRemixCalloutFillColorCommand => _revertRemixCalloutFillColorCommand ?? (_revertRemixCalloutFillColorCommand = new RelayCommand(() =>
                                                              {
                                                                  // The fill colour reverts as a group of property
                                                                  // types in one call, while opacity and thickness
                                                                  // revert one type at a time.
                                                                  _propertiesPanel.RevertCalloutSectionPropertyValues(
                                                                                                      PropertyComponentsProvider.FillColorPropertyTypes,
                                                                                                      CalloutType.RemixCallout,
                                                                                                      _getPropertySetterProvider.GetRevertPropertySetter());
                                                              }, () => true));
        // FillOpacity
        private bool _isRemixCalloutFillOpacityRevertable;
        public bool IsRemixCalloutFillOpacityRevertable
        {
            get => _isRemixCalloutFillOpacityRevertable;
            set { SetProperty(ref _isRemixCalloutFillOpacityRevertable, value); }
        }

        private ICommand _revertRemixCalloutFillOpacityCommand;
        public ICommand RevertRemixCalloutFillOpacityCommand => _revertRemixCalloutFillOpacityCommand ?? (_revertRemixCalloutFillOpacityCommand = new RelayCommand(() =>
                                                                {
                                                                    // Reverts only the fill opacity type, using the
                                                                    // revert setter rather than the Callout property
                                                                    // setter used for changes.
                                                                    _propertiesPanel.RevertCalloutSectionPropertyValue(PropertyType.RemixFillOpacity,
                                                                                                      CalloutType.RemixCallout,
                                                                                                      _getPropertySetterProvider.GetRevertPropertySetter());
                                                                }, () => true));
        // BorderColor
        private bool _isRemixCalloutBorderRevertable;
        public bool IsRemixCalloutBorderRevertable
        {
            get => _isRemixCalloutBorderRevertable;
            set { SetProperty(ref _isRemixCalloutBorderRevertable, value); }
        }

        private ICommand _revertRemixCalloutBorderCommand;
        public ICommand RevertRemixCalloutBorderCommand => _revertRemixCalloutBorderCommand ?? (_revertRemixCalloutBorderCommand = new RelayCommand(() =>
                                                              {
                                                                  // Border colour reverts its whole group of types,
                                                                  // mirroring the fill colour revert.
                                                                  _propertiesPanel.RevertCalloutSectionPropertyValues(
                                                                                                      PropertyComponentsProvider.BorderColorPropertyTypes,
                                                                                                      CalloutType.RemixCallout,
                                                                                                      _getPropertySetterProvider.GetRevertPropertySetter());
                                                              }, () => true));
        // BorderOpacity
        private bool _isRemixCalloutBorderOpacityRevertable;
        public bool IsRemixCalloutBorderOpacityRevertable
        {
            get => _isRemixCalloutBorderOpacityRevertable;
            set { SetProperty(ref _isRemixCalloutBorderOpacityRevertable, value); }
        }

        private ICommand _revertRemixCalloutBorderOpacityCommand;
        public ICommand RevertRemixCalloutBorderOpacityCommand => _revertRemixCalloutBorderOpacityCommand ?? (_revertRemixCalloutBorderOpacityCommand = new RelayCommand(() =>
                                                    {
                                                        _propertiesPanel.RevertCalloutSectionPropertyValue(PropertyType.RemixStrokeOpacity,
                                                                                          CalloutType.RemixCallout,
                                                                                          _getPropertySetterProvider.GetRevertPropertySetter());
                                                    }, () => true));

        // BorderThickness
        private bool _isRemixCalloutBorderThicknessRevertable;
        public bool IsRemixCalloutBorderThicknessRevertable
        {
            get => _isRemixCalloutBorderThicknessRevertable;
            set { SetProperty(ref _isRemixCalloutBorderThicknessRevertable, value); }
        }

        private ICommand _revertRemixCalloutBorderThicknessCommand;
        public ICommand RevertRemixCalloutBorderThicknessCommand => _revertRemixCalloutBorderThicknessCommand ?? (_revertRemixCalloutBorderThicknessCommand = new RelayCommand(() =>
                                                                    {
                                                                        _propertiesPanel.RevertCalloutSectionPropertyValue(PropertyType.RemixStrokeThickness,
                                                                                                      CalloutType.RemixCallout,
                                                                                                      _getPropertySetterProvider.GetRevertPropertySetter());
                                                                    }, () => true));

        /// <summary>
        /// True when any of the six section flags is true. Only UpdateRemixCalloutSectionProperties
        /// computes it, so setting one flag directly does not refresh it.
        /// </summary>
        private bool _isRemixCalloutRevertable;
        public bool IsRemixCalloutRevertable
        {
            get => _isRemixCalloutRevertable;
            set { SetProperty(ref _isRemixCalloutRevertable, value); }
        }

        private ICommand _revertRemixCalloutCommand;
        /// <summary>
        /// RevertRemixCallout reads the flags when it runs, not when the command is created.
        /// </summary>
        public ICommand RevertRemixCalloutCommand => _revertRemixCalloutCommand ?? (_revertRemixCalloutCommand = new RelayCommand(RevertRemixCallout, () => true));

        public IControlCommandCombiner ControlCommandCombiner => _controlCommandCombiner;
        /// <summary>
        /// Collects the property types whose flags are set into one list and sends it, with the
        /// shape flag passed separately, in a single RevertCallout call. Example: with fill colour
        /// and border thickness revertable, the list is FillColorPropertyTypes followed by
        /// RemixStrokeThickness.
        /// </summary>
        private void RevertRemixCallout()
        {
            // If no value flag is set, the list stays empty but is still sent along with the shape
            // flag.
            var propertiesToRevert = new List<PropertyType>();

            if (IsRemixCalloutFillRevertable)
                propertiesToRevert.AddRange(PropertyComponentsProvider.FillColorPropertyTypes);

            if (IsRemixCalloutFillOpacityRevertable)
                propertiesToRevert.Add(PropertyType.RemixFillOpacity);

            if (IsRemixCalloutBorderRevertable)
                propertiesToRevert.AddRange(PropertyComponentsProvider.BorderColorPropertyTypes);

            if (IsRemixCalloutBorderOpacityRevertable)
                propertiesToRevert.Add(PropertyType.RemixStrokeOpacity);

            if (IsRemixCalloutBorderThicknessRevertable)
                propertiesToRevert.Add(PropertyType.RemixStrokeThickness);

            _propertiesPanel.RevertCallout(IsRemixCalloutShapeRevertable,
                                                  propertiesToRevert,
                                                  _getPropertySetterProvider.GetRevertPropertySetter(),
                                                  CalloutType.RemixCallout);            
        }

        #endregion

        /// <summary>
        /// Applies a panel snapshot to the section. Values are assigned first and the revert flags
        /// last, and every value that differs from the one held also calls back into the panel
        /// through its setter. A property added here will make the same round trip.
        /// </summary>
        public void UpdateRemixCalloutSectionProperties(RemixCalloutEventArgs args)
        {
            // Done first, because a shape selection reaches the panel through ChangeCalloutType
            // only when the resolved item is non-null.
            UpdateCurrentCalloutShape(args);
            // An indeterminate colour hides its swatch, but the colour value is still assigned
            // below.
            ShowRemixCalloutFillColorSwatch = !args.FillColorIsIndeterminate;
            // The colour is cast from the snapshot and passed through AsOpaqueColor; opacity
            // arrives separately and goes into its own property.
            RemixCalloutFillColor = ((Color)args.FillColor).AsOpaqueColor();
            // Assigned as-is, so the snapshot's value is on the same 0 to 100 scale that the
            // setter divides by 100.
            RemixCalloutFillOpacity = args.FillOpacity;
            RemixCalloutBorderColor = ((Color)args.BorderColor).AsOpaqueColor();
            RemixCalloutBorderOpacity = args.BorderOpacity;
            ShowRemixCalloutBorderColorSwatch = !args.BorderColorIsIndeterminate;
            // Goes through the IsReady check in the setter, so it may be stored without being
            // sent.
            RemixCalloutBorderThickness = args.BorderThickness;
            // Style strings from the snapshot become enums here, and the setters convert them back
            // to strings when they differ.
            CurrentRemixCalloutFillStyle = CalloutConverter.StringToFillStyle(args.FillStyle);
            CurrentRemixCalloutStrokeStyle = CalloutConverter.StringToStrokeStyle(args.BorderStyle);

            // The flags come last and only store values; none of them calls the panel.
            IsRemixCalloutShapeRevertable = args.ShapeRevertable;
            IsRemixCalloutFillRevertable = args.FillRevertable;
            IsRemixCalloutFillOpacityRevertable = args.FillOpacityRevertable;
            IsRemixCalloutBorderOpacityRevertable = args.BorderOpacityRevertable;
            IsRemixCalloutBorderThicknessRevertable = args.BorderThicknessRevertable;
            IsRemixCalloutBorderRevertable = args.BorderRevertable;
            
            // The combined flag is derived from the snapshot rather than from the properties just
            // set, so both always agree at this point.
            IsRemixCalloutRevertable = args.ShapeRevertable ||
                                       args.FillRevertable ||
                                       args.FillOpacityRevertable ||
                                       args.BorderRevertable ||
                                       args.BorderOpacityRevertable ||
                                       args.BorderThicknessRevertable;
        }

        /// <summary>
        /// Resolves the snapshot's shape file to a selectable item, or to null.
        /// </summary>
        private void UpdateCurrentCalloutShape(RemixCalloutEventArgs args)
        {
            // A null shape clears the selection and, through the setter's null check, does not
            // touch the panel.
            if (args.Shape == null)
            {
                CurrentRemixCallout = null;
                return;
            }

            // The result of TryGetValue is ignored. An unknown file leaves shapeFromMap null, and
            // the search below then matches only an item whose CalloutShape is null.
            CalloutConverter.RemixCalloutFileToShapeMap.TryGetValue(args.Shape, out string shapeFromMap);
            // Only shapes listed in RemixShapesWithText can be selected; any other shape ends as
            // no selection.
            CurrentRemixCallout = RemixCalloutInfoProvider.RemixShapesWithText.FirstOrDefault(remixCallout => remixCallout.CalloutShape == shapeFromMap);
        }
    }
}
