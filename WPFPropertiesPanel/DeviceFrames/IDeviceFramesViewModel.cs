/*
 * Contract for the device-frames section: it exposes bypass state and an indeterminate flag, and
 * it takes the chosen frame, the last frame name and revertable properties.
 */
using System.Collections.Generic;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.DeviceFrames
{
    public interface IDeviceFramesViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }
        bool IsDeviceFrameTypeIndeterminate { get; set; }
        void SetDeviceFrame(string deviceFrameType);
        void SetLastDeviceFrameName(string deviceFrameName);
        void UpdateDeviceFrameRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
