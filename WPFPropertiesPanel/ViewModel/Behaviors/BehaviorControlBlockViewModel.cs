using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel.Behaviors
{
    /// <summary>
    /// One value of a behavior, edited through a slider and a text box.
    /// </summary>
    public class BehaviorControlBlockViewModel : ViewModelBase
    {
        public string TextBoxStringFormat { get; set; }

        private double _value;
        public double Value
        {
            get { return _value; }
            set { SetProperty(ref _value, value); }
        }
    }
}
