/*
 * Holds whether a section is expanded. Only the toggle command can change it: it flips the flag
 * and notifies the view through SetProperty.
 */
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// Expandable section state; a section starts expanded.
    /// </summary>
    public class PropertiesExpander : BindableBase, IPropertiesExpander
    {
        private bool _isExpanded = true;
        public bool IsExpanded
        {
            get { return _isExpanded; }
            private set { SetProperty(ref _isExpanded, value); }
        }

        private ICommand _toggleExpanderCommand;
        /// <summary>
        /// The command is created on first use and then reused.
        /// </summary>
        public ICommand ToggleExpanderCommand => _toggleExpanderCommand ?? (_toggleExpanderCommand = new DelegateCommand(() => IsExpanded = !IsExpanded));
    }
}
