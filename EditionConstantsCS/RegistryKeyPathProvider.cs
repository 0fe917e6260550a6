namespace EditionConstantsCS
{
	public static class RegistryKeyPathProvider
	{
		/// <summary>
		/// {0} is the legacy product name and {1} the major version, giving for example
		/// Software\ObsaDex\Camtasia Studio\23.0.
		/// </summary>
		public const string REGISTRY_KEY_FORMAT = @"Software\ObsaDex\{0}\{1}.0";
		public static string CamtasiaRegistryKeyPath => string.Format(REGISTRY_KEY_FORMAT, ProductVersion.LegacyProductName, ProductVersion.CurrMajor);

		public static string RecorderRegKeyPath => CamtasiaRegistryKeyPath + @"\Recorder";

		/// <summary>
		/// This nests a second level, for example ...\Camtasia Studio\23.0\Camtasia Studio\23.0.
		/// </summary>
		public static string EditorRegKeyPath => CamtasiaRegistryKeyPath + $@"\{ProductVersion.LegacyProductName}\{VersionConstants.CurrVersionNumber}";
	}
}
