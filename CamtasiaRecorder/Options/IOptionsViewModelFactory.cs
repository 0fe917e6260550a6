/*
 * Builds the options dialog's tab view models from recorder options and a camera id.
 */
using System.Collections.Generic;
using CamtasiaRecorder.ViewModels;

namespace CamtasiaRecorder.Options
{
    public interface IOptionsViewModelFactory
    {
        IEnumerable<OptionsDialogTabViewModel> CreateTabViewModels(RecorderOptions options, string cameraId);
    }
}
