/*
 * Exposes part of the static edition settings through IEditionConstantsWrapper, so callers can
 * depend on an injectable object. Each member forwards to the matching EditionConstants value on
 * every call.
 */
namespace EditionConstantsCS
{
	public class EditionConstantsWrapper : IEditionConstantsWrapper
	{
		/// <summary>
		/// Yields null, since EditionConstants.EditionLanguage always returns null.
		/// </summary>
		public System.Globalization.CultureInfo EditionLanguage()
		{
			return EditionConstants.EditionLanguage;
		}

		public bool IsAudiateIntegrationAvailable => EditionConstants.IsAudiateIntegrationAvailable;

		public string RedirectProductName => EditionConstants.RedirectProductName;
		public bool EnableCrashReporting => EditionConstants.EnableCrashReporting;
		public bool ShowCompellingOffer => EditionConstants.ShowCompellingOffer;

		public bool ShowWhatsNewTab => EditionConstants.ShowWhatsNewTab;

		public bool ShowAssetsLane => EditionConstants.ShowAssetsLane;
	}
}
