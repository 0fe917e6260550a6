/*
 * Checks the window ViewStateController picks at start-up from a UserProfile. A registered key
 * shows no window, and a trial not yet started shows the welcome. A started trial shows the
 * reminder while days remain (12) and the expired window at 0 days.
 */
using Identity.Product.Services.Impl;
using Identity.Product.Services.Model;
using Xunit;

namespace Identity.Tests
{
    public class ViewStateControllerTests
    {
        [Theory]
        [InlineData(true, false, 0, global::Services.WindowEnum.None)]
        [InlineData(false, false, 30, global::Services.WindowEnum.TrialWelcome)]
        [InlineData(false, true, 12, global::Services.WindowEnum.TrialReminder)]
        [InlineData(false, true, 0, global::Services.WindowEnum.TrialExpired)]
        public void Start_up_window_follows_the_licence_and_trial(bool registered, bool trialStarted, int daysLeft, global::Services.WindowEnum expected)
        {
            var profile = new UserProfile { TrialIsStarted = trialStarted, TrialDaysLeft = daysLeft };
            profile.License.KeyRegistered = registered;

            Assert.Equal(expected, new ViewStateController(profile).StartUpWindowType());
        }
    }
}
