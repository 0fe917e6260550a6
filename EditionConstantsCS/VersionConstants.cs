/*
 * Assembles version and product-name strings at compile time from the ProductVersion and Products
 * constants plus a build number. It also parses the full version into a System.Version on demand.
 */
using System;

namespace EditionConstantsCS
{
	[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
	public static class VersionConstants
	{
		public const string CurrBuildNum = "45178";

		/// <summary>
		/// With the current parts this is "23.0.2.45178", four dot-separated fields.
		/// </summary>
		public const string CurrVersion = ProductVersion.CurrMajor + "." + ProductVersion.CurrMinor + "." + ProductVersion.CurrMaint + "." + CurrBuildNum;

		public const string CurrVersionNoBuild = ProductVersion.CurrMajor + "." + ProductVersion.CurrMinor + "." + ProductVersion.CurrMaint;
		/// <summary>
		/// Gives "23.0", which the editor registry path appends.
		/// </summary>
		public const string CurrVersionNumber = ProductVersion.CurrMajor + "." + ProductVersion.CurrMinor;
		public const string CompanyName = Products.ObsaDex;
		public const string FullProductName = Products.ObsaDex + " " + ProductVersion.ProductName;
		public const string FullCompanyName = Products.ObsaDex + " Corporation";

		/// <summary>
		/// Builds a new Version on each read; the four fields parse as major 23, minor 0, build 2,
		/// revision 45178.
		/// </summary>
		public static Version CurrVersionAsVersion => new Version(CurrVersion);

		public const string ProductNameWithUIMajorVersion = ProductVersion.ProductName + " " + ProductVersion.UICurrentMajor;
		public const string FullProductNameWithUIMajorVersion = Products.ObsaDex + " " + ProductVersion.ProductName + " " + ProductVersion.UICurrentMajor;
	}
}
