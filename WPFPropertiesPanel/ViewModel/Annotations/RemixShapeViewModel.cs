/*
 * Drives the remix shape section of a properties panel in two directions.
 * UpdateRemixShapeSectionProperties copies a selection snapshot from RemixShapeEventArgs into the
 * bindable properties. Each value setter, when SetProperty returns true, forwards the new value to
 * IPropertiesPanel, tagged with CalloutType.RemixShape and usually a property setter from
 * IGetPropertySetterProvider. Six per-section revert flags combine into the computed
 * IsRemixShapeRevertable. The per-section and whole-section revert commands call the panel's
 * revert methods with the setter from GetRevertPropertySetter. The update method assigns through
 * the same public setters, so any value that changes during an update is also sent back to the
 * panel.
 */
using InteropDependencies.Annotations;
using InteropDependencies.PropertiesPanel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Interfaces;
using WPFCommonViewModel.Command;
using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    /// <summary>
    /// Bindable state for one callout type only; every panel call in this class passes
    /// CalloutType.RemixShape, so other callout types need their own view models.
    /// </summary>
    public class RemixShapeViewModel : ViewModelBase, IRemixShapeViewModel, IControlCommandCombinerProvider
    {
        /// <summary>
        /// Target of every change and revert request made by this class; the view model keeps local
        /// copies of values but never writes the annotation itself.
        /// </summary>
        private readonly IPropertiesPanel _propertiesPanel;
        /// <summary>
        /// Supplies the setter objects passed with each change or revert; value changes ask for the
        /// PropertyCategory.ShapeFill setter, and reverts ask for GetRevertPropertySetter.
        /// </summary>
        private readonly IGetPropertySetterProvider _getPropertySetterProvider;

        public Theming.PickerControl.IThemePickerViewModel CalloutPropertiesPanelThemePickerViewModel { get; }

        public Theming.Colors.IThemeColorPaletteFactory ThemeColorPaletteFactory { get; }

        public InteropDependencies.Project.IControlCommandCombiner ControlCommandCombiner { get; }

        public ICalloutSelectionStateViewModel CalloutSelectionStateViewModel { get; }

        public ITimelineSelectionState TimelineSelectionState { get; }

        public Presets.IPresetableAnnotationViewModel PresetableAnnotationViewModel { get; }

        /// <summary>
        /// Each dependency is null-checked before any is used, so a partly built instance is never
        /// left behind when a null argument is passed.
        /// </summary>
        public RemixShapeViewModel(IPropertiesPanel propertiesPanel, IGetPropertySetterProvider getPropertySetterProvider, Theming.PickerControl.IThemePickerFactory themePickerFactory, Theming.Colors.IThemeColorPaletteFactory themeColorPaletteFactory, InteropDependencies.Project.IControlCommandCombiner controlCommandCombiner, ICalloutSelectionStateViewModel calloutSelectionStateViewModel, ITimelineSelectionState timelineSelectionState, Presets.IPresetableAnnotationViewModel presetableAnnotationViewModel)
        {
            _propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
            _getPropertySetterProvider = getPropertySetterProvider ?? throw new ArgumentNullException(nameof(getPropertySetterProvider));
            ThemeColorPaletteFactory = themeColorPaletteFactory ?? throw new ArgumentNullException(nameof(themeColorPaletteFactory));
            ControlCommandCombiner = controlCommandCombiner ?? throw new ArgumentNullException(nameof(controlCommandCombiner));
            CalloutSelectionStateViewModel = calloutSelectionStateViewModel ?? throw new ArgumentNullException(nameof(calloutSelectionStateViewModel));
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            PresetableAnnotationViewModel = presetableAnnotationViewModel ?? throw new ArgumentNullException(nameof(presetableAnnotationViewModel));
            // The theme picker factory is not stored; it is only needed once to build the callout
            // theme picker, so it is checked separately before that call.
            if (themePickerFactory == null)
            {
                throw new ArgumentNullException(nameof(themePickerFactory));
            }
            CalloutPropertiesPanelThemePickerViewModel = themePickerFactory.CreateCalloutThemePicker();
        }

        #region RemixShape

        /// <summary>
        /// Backing fields for the section; the value fields start at their type defaults until the
        /// first UpdateRemixShapeSectionProperties call fills them.
        /// </summary>
        private CalloutShapeComboBoxItem _currentRemixShape;
        private bool _isRemixShapeShapeRevertable;
        private ICommand _revertRemixShapeShapeCommand;

        private WPFCommonFiles.DataTypes.RemixCalloutFillStyle _currentRemixShapeFillStyle;
        /// <summary>
        /// Starts true so the fill swatch is visible until an update reports that the selection's
        /// fill colours are indeterminate.
        /// </summary>
        private bool _showRemixShapeFillColorSwatch = true;
        private System.Windows.Media.Color _remixShapeFillColor;
        private bool _isRemixShapeFillColorRevertable;
        private ICommand _revertRemixShapeFillColorCommand;
        private double _remixShapeFillOpacity;
        private bool _isRemixShapeFillOpacityRevertable;
        private ICommand _revertRemixShapeFillOpacityCommand;

        private WPFCommonFiles.DataTypes.RemixCalloutStrokeStyle _currentRemixShapeStrokeStyle;
        private System.Windows.Media.Color _remixShapeBorderColor;
        /// <summary>
        /// Starts true for the same reason as the fill swatch, but for the border colour.
        /// </summary>
        private bool _showRemixShapeBorderColorSwatch = true;
        private bool _isRemixShapeBorderRevertable;
        private ICommand _revertRemixShapeBorderCommand;
        private double _remixShapeBorderThickness;
        private bool _isRemixShapeBorderThicknessRevertable;
        private ICommand _revertRemixShapeBorderThicknessCommand;
        private double _remixShapeBorderOpacity;
        private bool _isRemixShapeBorderOpacityRevertable;
        private ICommand _revertRemixShapeBorderOpacityCommand;
        private ICommand _revertRemixShapeCommand;

        #region RemixShapeShapeProperty

        public CalloutShapeComboBoxItem CurrentRemixShape
        {
            get { return _currentRemixShape; }
            set
            {
                // The null check lets CurrentRemixShape be cleared, as UpdateCurrentRemixShape
                // does for an empty shape, which raises the change notification without asking the
                // panel to change the callout type.
                if (SetProperty(ref _currentRemixShape, value, nameof(CurrentRemixShape)) && _currentRemixShape != null)
                {
                    // The chosen item's CalloutShape is mapped through RemixCalloutShapeToFileMap
                    // to the value the panel uses, and is sent with the literal "remix".
                    _propertiesPanel.ChangeCalloutType(CalloutType.RemixShape, CalloutConverter.RemixCalloutShapeToFileMap[_currentRemixShape.CalloutShape], "remix");
                }
            }
        }

        public bool IsRemixShapeShapeRevertable
        {
            get
            {
                return _isRemixShapeShapeRevertable;
            }
            set
            {
                // Each section flag also raises IsRemixShapeRevertable, because that property has
                // no backing field and bindings would otherwise miss changes to it.
                if (SetProperty(ref _isRemixShapeShapeRevertable, value, nameof(IsRemixShapeShapeRevertable)))
                {
                    OnPropertyChanged(nameof(IsRemixShapeRevertable));
                }
            }
        }

        public ICommand RevertRemixShapeShapeCommand
        {
            get
            {
                if (_revertRemixShapeShapeCommand == null)
                {
                    // Created lazily on first access and then reused; its can-execute delegate
                    // always returns true, so the command stays enabled whatever
                    // IsRemixShapeShapeRevertable says.
                    _revertRemixShapeShapeCommand = new RelayCommand(() => _propertiesPanel.RevertCalloutShape(CalloutType.RemixShape), () => true);
                }

                return _revertRemixShapeShapeCommand;
            }
        }

        #endregion // RemixShapeShapeProperty

        #region RemixShapeFillProperty

        public RemixCalloutFillStyle CurrentRemixShapeFillStyle
        {
            get
            {
                return _currentRemixShapeFillStyle;
            }
            set
            {
                if (SetProperty(ref _currentRemixShapeFillStyle, value, nameof(CurrentRemixShapeFillStyle)))
                {
                    // The enum is turned into its string form with FillStyleToString before being
                    // sent, since the panel takes fill style as a string property.
                    _propertiesPanel.ChangeCalloutStringPropertyValue(CalloutType.RemixShape, PropertyType.AnnotationFillStyle, CalloutConverter.FillStyleToString(_currentRemixShapeFillStyle));
                }
            }
        }

        public System.Windows.Media.Color RemixShapeFillColor
        {
            get { return _remixShapeFillColor; }
            set
            {
                if (SetProperty(ref _remixShapeFillColor, value, nameof(RemixShapeFillColor)))
                {
                    _propertiesPanel.ChangeAnnotationColorProperty(CalloutType.RemixShape, CalloutPropertyType.Fill, _remixShapeFillColor, _getPropertySetterProvider.GetPropertySetter(PropertyCategory.ShapeFill));
                }
            }
        }

        /// <summary>
        /// View-only flag: changing it raises a notification but sends nothing to the panel.
        /// </summary>
        public bool ShowRemixShapeFillColorSwatch
        {
            get { return _showRemixShapeFillColorSwatch; }
            set { SetProperty(ref _showRemixShapeFillColorSwatch, value, nameof(ShowRemixShapeFillColorSwatch)); }
        }

        public bool IsRemixShapeFillRevertable
        {
            // Reads _isRemixShapeFillColorRevertable; the property and field names differ but
            // refer to the same fill colour section flag.
            get { return _isRemixShapeFillColorRevertable; }
            set
            {
                if (SetProperty(ref _isRemixShapeFillColorRevertable, value, nameof(IsRemixShapeFillRevertable)))
                {
                    OnPropertyChanged(nameof(IsRemixShapeRevertable));
                }
            }
        }

        public ICommand RevertRemixShapeFillColorCommand
        {
            get
            {
                // Reverts the whole group in FillColorPropertyTypes in one call, unlike the
                // opacity command, which reverts a single PropertyType.
                return _revertRemixShapeFillColorCommand ?? (_revertRemixShapeFillColorCommand = new RelayCommand(
                    () => _propertiesPanel.RevertCalloutSectionPropertyValues(PropertyComponentsProvider.FillColorPropertyTypes, CalloutType.RemixShape, _getPropertySetterProvider.GetRevertPropertySetter()), 
                    () => true));
            }
        }

        public double RemixShapeFillOpacity
        {
            get
            {
                return _remixShapeFillOpacity;
            }
            set
            {
                if (SetProperty(ref _remixShapeFillOpacity, value, nameof(RemixShapeFillOpacity)))
                {
                    // The UI value is a percentage and is scaled to a fraction for the panel; for
                    // example, 75 is sent as 0.75 and 100 as 1.0.
                    _propertiesPanel.ChangeAnnotationDoubleProperty(CalloutType.RemixShape, PropertyType.AnnotationFillOpacity, _remixShapeFillOpacity / 100.0, _getPropertySetterProvider.GetPropertySetter(PropertyCategory.ShapeFill));
                }
            }
        }

        public bool IsRemixShapeFillOpacityRevertable
        {
            get
            {
                return _isRemixShapeFillOpacityRevertable;
            }
            set
            {
                if (SetProperty(ref _isRemixShapeFillOpacityRevertable, value, nameof(IsRemixShapeFillOpacityRevertable)))
                {
                    OnPropertyChanged(nameof(IsRemixShapeRevertable));
                }
            }
        }

        public ICommand RevertRemixShapeFillOpacityCommand
        {
            get
            {
                if (_revertRemixShapeFillOpacityCommand == null)
                {
                    // Reverts only AnnotationFillOpacity and leaves the fill colour and style as
                    // they are.
                    _revertRemixShapeFillOpacityCommand = new RelayCommand(() => _propertiesPanel.RevertCalloutSectionPropertyValue(PropertyType.AnnotationFillOpacity, CalloutType.RemixShape, _getPropertySetterProvider.GetRevertPropertySetter()), () => true);
                }

                return _revertRemixShapeFillOpacityCommand;
            }
        }


        #endregion // RemixShapeFillProperty

        #region RemixShapeBorderProperty

        public RemixCalloutStrokeStyle CurrentRemixShapeStrokeStyle
        {
            get
            {
                return _currentRemixShapeStrokeStyle;
            }
            set
            {
                if (SetProperty(ref _currentRemixShapeStrokeStyle, value, nameof(CurrentRemixShapeStrokeStyle)))
                {
                    // Mirrors the fill style setter: the stroke style enum is turned into a string
                    // with StrokeStyleToString before reaching the panel.
                    _propertiesPanel.ChangeCalloutStringPropertyValue(CalloutType.RemixShape, PropertyType.AnnotationStrokeStyle, CalloutConverter.StrokeStyleToString(_currentRemixShapeStrokeStyle));
                }
            }
        }

        public System.Windows.Media.Color RemixShapeBorderColor
        {
            get { return _remixShapeBorderColor; }
            set
            {
                if (SetProperty(ref _remixShapeBorderColor, value, nameof(RemixShapeBorderColor)))
                {
                    // Sent as CalloutPropertyType.BorderColor, with the setter for the
                    // PropertyCategory.ShapeFill category, the same one the fill properties use.
                    _propertiesPanel.ChangeAnnotationColorProperty(CalloutType.RemixShape, CalloutPropertyType.BorderColor, _remixShapeBorderColor, _getPropertySetterProvider.GetPropertySetter(PropertyCategory.ShapeFill));
                }
            }
        }

        public bool ShowRemixShapeBorderColorSwatch
        {
            get { return _showRemixShapeBorderColorSwatch; }
            set { SetProperty(ref _showRemixShapeBorderColorSwatch, value, nameof(ShowRemixShapeBorderColorSwatch)); }
        }

        public bool IsRemixShapeBorderRevertable
        {
            get { return _isRemixShapeBorderRevertable; }
            set
            {
                if (SetProperty(ref _isRemixShapeBorderRevertable, value, nameof(IsRemixShapeBorderRevertable)))
                {
                    OnPropertyChanged(nameof(IsRemixShapeRevertable));
                }
            }
        }

        public ICommand RevertRemixShapeBorderCommand
        {
            get
            {
                // Reverts every type in BorderColorPropertyTypes together; thickness and opacity
                // have their own commands and are left alone.
                return _revertRemixShapeBorderCommand ?? (_revertRemixShapeBorderCommand = new RelayCommand(
                    () => _propertiesPanel.RevertCalloutSectionPropertyValues(PropertyComponentsProvider.BorderColorPropertyTypes, CalloutType.RemixShape, _getPropertySetterProvider.GetRevertPropertySetter()), 
                    () => true)); 
            }
        }

        public double RemixShapeBorderThickness
        {
            get
            {
                return _remixShapeBorderThickness;
            }
            set
            {
                if (SetProperty(ref _remixShapeBorderThickness, value, nameof(RemixShapeBorderThickness)))
                {
                    // Thickness is passed through unscaled, unlike the two opacity values, which
                    // are divided by 100.
                    _propertiesPanel.ChangeAnnotationDoubleProperty(CalloutType.RemixShape, PropertyType.AnnotationBorderThickness, _remixShapeBorderThickness, _getPropertySetterProvider.GetPropertySetter(PropertyCategory.ShapeFill));
                }
            }
        }

        public bool IsRemixShapeBorderThicknessRevertable
        {
            get
            {
                return _isRemixShapeBorderThicknessRevertable;
            }
            set
            {
                if (SetProperty(ref _isRemixShapeBorderThicknessRevertable, value, nameof(IsRemixShapeBorderThicknessRevertable)))
                {
                    OnPropertyChanged(nameof(IsRemixShapeRevertable));
                }
            }
        }

        public ICommand RevertRemixShapeBorderThicknessCommand
        {
            get
            {
                if (_revertRemixShapeBorderThicknessCommand == null)
                {
                    _revertRemixShapeBorderThicknessCommand = new RelayCommand(() => _propertiesPanel.RevertCalloutSectionPropertyValue(PropertyType.AnnotationBorderThickness, CalloutType.RemixShape, _getPropertySetterProvider.GetRevertPropertySetter()), () => true);
                }

                return _revertRemixShapeBorderThicknessCommand;
            }
        }

        public double RemixShapeBorderOpacity
        {
            get
            {
                return _remixShapeBorderOpacity;
            }
            set
            {
                if (SetProperty(ref _remixShapeBorderOpacity, value, nameof(RemixShapeBorderOpacity)))
                {
                    // Same percentage-to-fraction scaling as fill opacity; for example, a border
                    // opacity of 40 reaches the panel as 0.4.
                    _propertiesPanel.ChangeAnnotationDoubleProperty(CalloutType.RemixShape, PropertyType.AnnotationBorderOpacity, _remixShapeBorderOpacity / 100.0, _getPropertySetterProvider.GetPropertySetter(PropertyCategory.ShapeFill));
                }
            }
        }

        public bool IsRemixShapeBorderOpacityRevertable
        {
            get
            {
                return _isRemixShapeBorderOpacityRevertable;
            }
            set
            {
                if (SetProperty(ref _isRemixShapeBorderOpacityRevertable, value, nameof(IsRemixShapeBorderOpacityRevertable)))
                {
                    OnPropertyChanged(nameof(IsRemixShapeRevertable));
                }
            }
        }

        public ICommand RevertRemixShapeBorderOpacityCommand
        {
            get
            {
                return _revertRemixShapeBorderOpacityCommand ?? (_revertRemixShapeBorderOpacityCommand = new RelayCommand(() => _propertiesPanel.RevertCalloutSectionPropertyValue(PropertyType.AnnotationBorderOpacity, CalloutType.RemixShape, _getPropertySetterProvider.GetRevertPropertySetter()), () => true));
            }
        }

        #endregion // RemixShapeBorderProperty

        /// <summary>
        /// True when at least one of the six section flags is set; it is recomputed on each read
        /// and depends on every flag setter raising its notification.
        /// </summary>
        public bool IsRemixShapeRevertable
        {
            get
            {
                return IsRemixShapeShapeRevertable ||
                    IsRemixShapeFillRevertable ||
                    IsRemixShapeFillOpacityRevertable ||
                    IsRemixShapeBorderRevertable ||
                    IsRemixShapeBorderThicknessRevertable ||
                    IsRemixShapeBorderOpacityRevertable;
            }
        }

        public ICommand RevertRemixShapeCommand
        {
            get
            {
                // Delegates to RevertRemixShape, so the set of properties reverted is decided when
                // the command runs, not when it is created.
                return _revertRemixShapeCommand ?? (_revertRemixShapeCommand = new RelayCommand(() => RevertRemixShape(), () => true));
            }
        }

        /// <summary>
        /// Builds one combined revert request from the flags as they stand now. Only sections
        /// marked revertable add their property types. For example, if only fill opacity and border
        /// thickness are flagged, the list is AnnotationFillOpacity then AnnotationBorderThickness,
        /// and shouldRevertShape is false. If no flag is set, the panel is still called with false
        /// and an empty list.
        /// </summary>
        private void RevertRemixShape()
        {
            // The shape is not a PropertyType, so it travels as a separate boolean rather than in
            // the list.
            bool shouldRevertShape = IsRemixShapeShapeRevertable;
            List<PropertyType> propertyTypes = new List<PropertyType>();
            if (IsRemixShapeFillRevertable)
            {
                propertyTypes.AddRange(PropertyComponentsProvider.FillColorPropertyTypes);
            }
            if (IsRemixShapeFillOpacityRevertable)
            {
                propertyTypes.Add(PropertyType.AnnotationFillOpacity);
            }
            if (IsRemixShapeBorderRevertable)
            {
                propertyTypes.AddRange(PropertyComponentsProvider.BorderColorPropertyTypes);
            }
            if (IsRemixShapeBorderOpacityRevertable)
            {
                propertyTypes.Add(PropertyType.AnnotationBorderOpacity);
            }
            if (IsRemixShapeBorderThicknessRevertable)
            {
                propertyTypes.Add(PropertyType.AnnotationBorderThickness);
            }

            // A single RevertCallout call handles the shape and all collected types together
            // instead of one call per section.
            _propertiesPanel.RevertCallout(shouldRevertShape, propertyTypes, _getPropertySetterProvider.GetRevertPropertySetter(), CalloutType.RemixShape);
        }

        /// <summary>
        /// Applies a fresh selection snapshot in a fixed order: shape, then colours, opacities and
        /// thickness, then the revert flags, then fill and stroke styles. Each assignment goes
        /// through a public setter, so values that differ from the current ones are also forwarded
        /// to the panel, and a changed shape sends ChangeCalloutType.
        /// </summary>
        public void UpdateRemixShapeSectionProperties(RemixShapeEventArgs args)
        {
            UpdateCurrentRemixShape(args);
            // The swatch is shown only when the selection's fill colours agree.
            ShowRemixShapeFillColorSwatch = !args.FillColorIsIndeterminate;
            RemixShapeFillColor = args.FillColor;
            RemixShapeFillOpacity = args.FillOpacity;

            RemixShapeBorderColor = args.BorderColor;
            RemixShapeBorderOpacity = args.BorderOpacity;
            // The border swatch follows the same rule as the fill swatch, based on
            // BorderColorIsIndeterminate.
            ShowRemixShapeBorderColorSwatch = !args.BorderColorIsIndeterminate;
            RemixShapeBorderThickness = args.BorderThickness;

            // Revert flags are set after the values, and each one that changes also raises
            // IsRemixShapeRevertable.
            IsRemixShapeShapeRevertable = args.IsShapeRevertable;
            IsRemixShapeFillRevertable = args.FillRevertable;
            IsRemixShapeFillOpacityRevertable = args.IsFillOpacityRevertable;
            IsRemixShapeBorderRevertable = args.IsBorderRevertable;
            IsRemixShapeBorderThicknessRevertable = args.IsBorderThicknessRevertable;
            IsRemixShapeBorderOpacityRevertable = args.IsBorderOpacityRevertable;
            // Styles arrive as strings and are parsed back to enums, the reverse of the conversion
            // done in the style setters.
            CurrentRemixShapeFillStyle = CalloutConverter.StringToFillStyle(args.FillStyle);
            CurrentRemixShapeStrokeStyle = CalloutConverter.StringToStrokeStyle(args.BorderStyle);
        }

        /// <summary>
        /// Resolves the snapshot's shape string to one of the combo box items. A null or empty
        /// shape clears the selection. Otherwise the string is looked up in
        /// RemixCalloutFileToShapeMap and matched against RemixCalloutInfoProvider.RemixShapes, and
        /// the first item whose CalloutShape matches is chosen.
        /// </summary>
        private void UpdateCurrentRemixShape(RemixShapeEventArgs args)
        {
            if (string.IsNullOrEmpty(args.Shape))
            {
                CurrentRemixShape = null;
                return;
            }

            string currentShape;
            // The TryGetValue result is ignored; when the key is missing, currentShape is left as
            // null and the loop below looks for an item whose CalloutShape equals null.
            CalloutConverter.RemixCalloutFileToShapeMap.TryGetValue(args.Shape, out currentShape);

            // If no item matches, the method returns without assigning, so CurrentRemixShape keeps
            // its previous item rather than being cleared.
            foreach (CalloutShapeComboBoxItem item in RemixCalloutInfoProvider.RemixShapes)
            {
                if (item.CalloutShape == currentShape)
                {
                    CurrentRemixShape = item;
                    return;
                }
            }
        }

        #endregion // RemixShape
    }
}
