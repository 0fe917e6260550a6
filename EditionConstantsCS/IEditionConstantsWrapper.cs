/*
 * Declares the edition settings consumers read, letting the static values be replaced, for example
 * by a test double.
 */
namespace EditionConstantsCS
{
	public interface IEditionConstantsWrapper
	{
		System.Globalization.CultureInfo EditionLanguage();

		bool IsAudiateIntegrationAvailable { get; }
		string RedirectProductName { get; }
		bool EnableCrashReporting { get; }
		bool ShowCompellingOffer { get; }

		bool ShowWhatsNewTab { get;}

		bool ShowAssetsLane { get; }
	}
}
