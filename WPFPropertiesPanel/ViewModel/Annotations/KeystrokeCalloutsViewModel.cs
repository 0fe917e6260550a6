using InteropDependencies.Annotations;
using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    /// <summary>
    /// Section of the selected Keystroke callout; shows the state the editor last reported.
    /// </summary>
    public class KeystrokeCalloutsViewModel : ViewModelBase
    {
        private KeystrokeCalloutEventArgs _keystrokeCalloutArgs;
        public KeystrokeCalloutEventArgs KeystrokeCalloutArgs
        {
            get { return _keystrokeCalloutArgs; }
            private set { SetProperty(ref _keystrokeCalloutArgs, value); }
        }

        public void UpdateKeystrokeCalloutSectionProperties(KeystrokeCalloutEventArgs args)
        {
            KeystrokeCalloutArgs = args;
        }
    }
}
