using System.Globalization;
using System.Threading;
using EditionConstantsCS;
using QuavoVo;
using Xunit;

namespace CamtasiaBA.Tests
{
    public class RedirectHelperTests
    {
        [Fact]
        public void FormRedirectUri_JoinsTargetProductVersionAndLanguage()
        {
            // The expected string fixes both the version "23.0.2" and the "os=win" suffix, so
            // changing either in RedirectHelper breaks this test.
            var uri = RedirectHelper.FormRedirectUri(CamtasiaURLTargets.TSC_URL_TARGET_CAMSTUDIO_OBSADEX_CONTACT, "deu");

            Assert.Equal("https://www.redirects.example/redirect.asp?target=tscontact&product=" +
                EditionConstants.RedirectProductName + "&ver=23.0.2&lang=deu&os=win", uri);
        }

        [Fact]
        public void FormRedirectUri_WithoutLanguage_TakesCurrentUICulture()
        {
            // UI culture is per thread. Restoring it in the finally block keeps later tests on
            // this thread from running under ja-JP.
            var previous = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");

                // With no language given, the ja-JP UI culture must turn into the same URI as
                // passing "JPN" explicitly.
                Assert.Equal(RedirectHelper.FormRedirectUri(CamtasiaURLTargets.TSC_URL_TARGET_CAMSTUDIO_LEARNING_TECH_SUPPORT, "JPN"),
                    RedirectHelper.FormRedirectUri(CamtasiaURLTargets.TSC_URL_TARGET_CAMSTUDIO_LEARNING_TECH_SUPPORT));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = previous;
            }
        }
    }
}
