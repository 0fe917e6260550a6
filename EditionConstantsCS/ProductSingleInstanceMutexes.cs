/*
 * Builds Local\-prefixed mutex names from the product name and two-digit major version; the editor
 * name wraps each part in braces.
 */
namespace EditionConstantsCS
{
	public static class ProductSingleInstanceMutexes
	{
		public static readonly string WPFRECORDER_INSTANCE_MUTEX = $"Local\\{ProductVersion.ProductName} Recorder {ProductVersion.CurrMajor}";
		public static readonly string EDITOR_INSTANCE_MUTEX = $"Local\\{{{ProductVersion.ProductName}}}{{{ProductVersion.CurrMajor}}}";
	}
}
