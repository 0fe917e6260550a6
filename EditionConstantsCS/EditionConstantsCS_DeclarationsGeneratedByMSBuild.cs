/*
 * Defines the company and product name constants and the version parts that the version,
 * registry-path and mutex-name constants are built from.
 */
namespace EditionConstantsCS
{
    public static class Products
    {
        public const string ObsaDex = "ObsaDex";
        public const string Camtasia = "Camtasia";
        public const string Audiate = "Audiate";
    }
    public static class ProductVersion
    {
        /// <summary>
        /// UICurrentMajor feeds only the product-name-with-year strings, while CurrMajor feeds
        /// version strings, registry paths and mutex names.
        /// </summary>
        public const string UICurrentMajor = "2023";
        public const string CurrMajor = "23";
        public const string CurrMinor = "0";
        public const string CurrMaint = "2";
        public const string ProductName = "Camtasia";
        public const string LegacyProductName = "Camtasia Studio";
    }
}
