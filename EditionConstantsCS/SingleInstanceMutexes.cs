/*
 * Holds one fixed mutex-name string constant for single-instance checks.
 */
namespace EditionConstantsCS
{
	public static class SingleInstanceMutexes
	{
		#region Constants

		public const string PPTADDIN_INSTANCE_GUID = "PPTADDIN_MUTEX_BCAD9657-5A89-4712-A261-8C8DBDA8A612";

		#endregion
	}
}
