using InteropDependencies.Annotations;
using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    /// <summary>
    /// Section of the selected SketchMotion callout; shows the state the editor last reported.
    /// </summary>
    public class SketchMotionViewModel : ViewModelBase
    {
        private SketchMotionCalloutEventArgs _sketchMotionCalloutArgs;
        public SketchMotionCalloutEventArgs SketchMotionCalloutArgs
        {
            get { return _sketchMotionCalloutArgs; }
            private set { SetProperty(ref _sketchMotionCalloutArgs, value); }
        }

        public void UpdateSketchMotionCalloutSectionProperties(SketchMotionCalloutEventArgs args)
        {
            SketchMotionCalloutArgs = args;
        }
    }
}
