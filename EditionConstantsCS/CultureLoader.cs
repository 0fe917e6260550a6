using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using Microsoft.Win32;

namespace EditionConstantsCS
{
	public static class CultureLoader
	{
		//NOTE: Make sure to add any culture into the installer for supporting any new culture
		public const string en_US = "en-US";
            public const string de_DE = "de-DE";
            public const string ja_JP = "ja-JP";
            public const string fr_FR = "fr-FR";
            public const string zh_CN = "zh-CN";
            public const string es_ES = "es-ES";
            public const string pt_BR = "pt-BR";
            /// <summary>
            /// The installer has to ship each culture listed here. The order sets which match
            /// GetCulture finds first, and en-US is also the fallback.
            /// </summary>
            private static readonly List<string> _supportedCultureList = new List<string>()
		{
			en_US, de_DE, ja_JP, fr_FR, zh_CN, es_ES, pt_BR
		};

		/// <summary>
		/// This method is called on startup to set the culture of the main application thread.  All
		/// background threads should set the culture from the main thread so that background
		/// thread inherit the main thread's culture.
		///
		/// This method needs to be called before WPF gets started in order for WPF to pick up the
		/// correct culture.  So, the best place to call it is from C'tor of App.xaml.cs.
		/// </summary>
		public static void InitializeUICulture()
		{
			// This reads from HKLM, so a missing key or a denied read still gives "enu" rather
			// than an exception.
			SetUICulture(GetInstalledLanguage(new RegistryKeyWrapper(Registry.LocalMachine)));

			// WPF uses the XmlLanguage tag to render compound words, which will segment correctly.
			// This has to be done before WPF gets initialized since it uses this value on app
			// startup (which is why we aren't doing this in the .xaml).
			//
			// The BCP 47 language tag should segment Simplified Chinese correctly, since its nomenclature
			// is historical and not technically correct.  We've always called it zh-CN, but it's really zh-Hans.
			FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
				new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(CultureInfo.CurrentUICulture.IetfLanguageTag)));
		}

		/// <summary>
		/// Gets a collection of all cultures currently supported by the application.
		/// </summary>
		/// <returns>All supported cultures.</returns>
		public static IEnumerable<CultureInfo> GetSupportedCultures()
		{
			return _supportedCultureList.Select(code => CultureInfo.GetCultureInfo(code));
		}

		/// <summary>
		/// This sets only the calling thread, so it must run on the main thread before WPF starts.
		/// </summary>
		public static void SetUICulture(string installLanguage)
		{
			Thread.CurrentThread.CurrentUICulture = GetCulture(installLanguage);
		}

		public static CultureInfo GetCulture(string installLanguage)
		{
			const string DefaultCulture = en_US;

			// The install language is a three-letter Windows name such as "enu" or "deu". An empty
			// or unknown value matches nothing and falls back to en-US.
			var culture = _supportedCultureList.Select(CultureInfo.CreateSpecificCulture)
				.FirstOrDefault(sc => sc.ThreeLetterWindowsLanguageName.Equals(installLanguage, StringComparison.InvariantCultureIgnoreCase));
			return culture ?? CultureInfo.CreateSpecificCulture(DefaultCulture);
		}
		/// <summary>
		/// Gets the language that was selected during install.
		/// </summary>
		/// <returns></returns>
		public static string GetInstalledLanguage(IRegistryKey rootRegistryKey)
		{
			IRegistryKey key;

			try
			{
				key = rootRegistryKey.OpenSubKey(RegistryKeyPathProvider.CamtasiaRegistryKeyPath, false);
			}
			catch (SecurityException)
			{
				// A denied read counts as English rather than stopping startup.
				return "enu";
			}

			if (key == null)
			{
				return "enu";
			}

			// A key that exists but has no InstallLang value also yields "enu"; whitespace is
			// caught below.
			var installLanguage = Convert.ToString(key.GetValue("InstallLang", "enu"));
			// The key is closed only after the value has been read; the early returns above have
			// no key to close.
			key.Close();

			if (string.IsNullOrWhiteSpace(installLanguage))
			{
				installLanguage = "enu";
			}

			return installLanguage;
		}

	}
}
