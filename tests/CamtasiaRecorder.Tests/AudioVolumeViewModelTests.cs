/*
 * Checks that the volume view model raises PropertyChanged once for each real change of Volume and
 * stays silent when the same value is assigned again.
 */
using System.Collections.Generic;
using CamtasiaRecorder.AudioMeter;
using Xunit;

namespace CamtasiaRecorder.Tests
{
    public class AudioVolumeViewModelTests
    {
        [Fact]
        public void VolumeNotifiesOncePerChange()
        {
            var vm = new AudioVolumeViewModel();
            var changes = new List<string>();
            vm.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            vm.Volume = 5;
            // Assigning the current value again must not notify, so the recorded list ends with
            // two entries rather than three.
            vm.Volume = 5;
            vm.Volume = 7;

            Assert.Equal(new[] { nameof(AudioVolumeViewModel.Volume), nameof(AudioVolumeViewModel.Volume) }, changes);
            Assert.Equal(7, vm.Volume);
        }
    }
}
