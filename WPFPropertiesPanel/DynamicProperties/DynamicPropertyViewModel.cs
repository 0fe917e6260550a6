/*
 * Wraps one DynamicProperty for binding. A user edit through Value writes into the wrapped
 * property, raises a change notification and then runs the change action. Updates from the model
 * go through UpdateValue, which writes and notifies without running the change action, so that
 * they are not reported back as edits. RevertCommand runs the revert action, and IsRevertible is
 * set from outside to show whether a revert applies.
 */
using System;
using System.Windows.Input;
using InteropDependencies.Model;
using InteropDependencies.Project;
using Prism.Commands;
using Prism.Mvvm;
using Theming.Colors;

namespace WPFPropertiesPanel.DynamicProperties
{
    /// <summary>
    /// Edits one DynamicProperty: a new value is written into the property and sent through the
    /// change action; RevertCommand runs the revert action.
    /// </summary>
    public class DynamicPropertyViewModel : BindableBase
    {
        private readonly DynamicProperty _property;
        private readonly Action _changeAction;
        private readonly Action _revertAction;

        public DynamicPropertyViewModel(DynamicProperty property, Action changeAction, Action revertAction,
            IControlCommandCombiner controlCommandCombiner, IThemeColorPaletteFactory themeColorPaletteFactory)
        {
            // The property, change action and revert action are required; a null for any of them
            // throws ArgumentNullException at construction.
            _property = property ?? throw new ArgumentNullException(nameof(property));
            _changeAction = changeAction ?? throw new ArgumentNullException(nameof(changeAction));
            _revertAction = revertAction ?? throw new ArgumentNullException(nameof(revertAction));
        }

        public string Name => _property.Name;

        public object Value
        {
            get { return _property.Value; }
            set
            {
                // object.Equals compares values and handles nulls, so setting a boxed 5 over a
                // stored 5, or null over null, does nothing and runs no change action.
                if (Equals(_property.Value, value))
                {
                    return;
                }

                _property.Value = value;
                RaisePropertyChanged();
                // The change action runs last, so it reads the new value from the property.
                _changeAction();
            }
        }

        /// <summary>
        /// Shows the model's value; nothing goes through the change action.
        /// </summary>
        public void UpdateValue(object value)
        {
            // No equality check here: every call writes the value and raises a notification for
            // Value.
            _property.Value = value;
            RaisePropertyChanged(nameof(Value));
        }

        private bool _isRevertible;
        public bool IsRevertible
        {
            get { return _isRevertible; }
            set { SetProperty(ref _isRevertible, value); }
        }

        private ICommand _revertCommand;
        /// <summary>
        /// Created on first read and reused afterwards, so every binding shares one command.
        /// </summary>
        public ICommand RevertCommand => _revertCommand ?? (_revertCommand = new DelegateCommand(_revertAction));
    }
}
