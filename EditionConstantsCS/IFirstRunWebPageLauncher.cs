/*
 * Declares a parameterless callback and an interface that takes it with a registry key.
 */
namespace EditionConstantsCS
{
	public delegate void FirstRunLauncherDelegate();

	public interface IFirstRunWebPageLauncher
	{
		void LaunchFirstRunWebPage(FirstRunLauncherDelegate launcherDelegate, IRegistryKey registryKeyWrapper);
	}
}
