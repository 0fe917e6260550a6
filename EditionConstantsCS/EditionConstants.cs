/*
 * Fixes the edition-specific settings as static values: the edition is Retail, no edition language
 * is set, crash reporting and the home, what's-new and assets tabs are on, and all-features and
 * passive licensing are off. Other code reads these directly or through EditionConstantsWrapper
 * and EditionConstantsTemplateSelector.
 */
using System.Globalization;

namespace EditionConstantsCS
{
	public enum EditionType
	{
		Retail,
		/// <summary>
		/// Retail takes 0 and no member has the value 1, so casting 1 to EditionType matches no
		/// named edition.
		/// </summary>
		ChinesePartner = 2,
		Passive = 3,
		Beta = 4
	}

	public static class EditionConstants
	{
		/// <summary>
		/// Returns null on every read, so callers get no edition-specific language.
		/// </summary>
		public static CultureInfo EditionLanguage => null;
		public static readonly EditionType EditionId = EditionType.Retail;

		public static readonly int EditionKeySource = 0;
		public static readonly string EditionName = "Normal";
		public static readonly string ActivationUrlResourceKey = "IDS_Licensing_OfflineActivation_Url";
		public static readonly string DeactivationUrlResourceKey = "IDS_Licensing_OfflineDeactivation_Url";
		public static readonly bool EnableAllFeatures = false;
		public static readonly bool EnableCrashReporting = true;

		public static readonly bool EnableHomeAccountTab = true;

		public static readonly bool UsePassiveLicensing = false;

		public static readonly bool IsPPTAddinAvailable = true;

		public static bool IsAudiateIntegrationAvailable => true;

		public static readonly bool ShowCompellingOffer = true;
		public static readonly bool ShowWhatsNewTab = true;
		public static readonly bool ShowAssetsLane = true;

        public static string RedirectProductName => "camtasiastudio";

		public static string AuthenticationProtocolScheme => "camtasiaauth23";
	}

	public class FirstRunWebPageLauncher : IFirstRunWebPageLauncher
	{
		/// <summary>
		/// The delegate is never invoked and the registry key is never read, so no first-run page
		/// opens.
		/// </summary>
		public void LaunchFirstRunWebPage(FirstRunLauncherDelegate launcherDelegate, IRegistryKey registryKeyWrapper)
		{}
	}
}
