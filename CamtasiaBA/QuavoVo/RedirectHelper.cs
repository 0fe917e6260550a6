/*
 * Builds a redirect URL whose query string carries the target, product name, version without build
 * number, language and a fixed Windows OS value; the one-argument overload takes the language from
 * the current UI culture.
 */
using System.Threading;

using EditionConstantsCS;

namespace QuavoVo
{
    public static class RedirectHelper
    {
        public static string FormRedirectUri(string target, string lang)
        {
            return
                NeverTranslateNS.NeverTranslateClass.NeverTranslate(
                    "https://www.redirects.example/redirect.asp?target=" + target +
                    "&product=" + EditionConstants.RedirectProductName +
                    "&ver=" + VersionConstants.CurrVersionNoBuild +
                    "&lang=" + lang +
                    "&os=win");
        }

        public static string FormRedirectUri(string target)
        {
            // Passes the three-letter Windows language code, e.g. ENU for en-US.
            return FormRedirectUri(target, Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName);
        }
    }
}
