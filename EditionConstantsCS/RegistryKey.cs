/*
 * Puts the registry operations that the culture loader uses behind IRegistryKey so they can be
 * substituted. RegistryKeyWrapper forwards each call to a Win32 RegistryKey and wraps each opened
 * subkey in a new wrapper.
 */
using Microsoft.Win32;

namespace EditionConstantsCS
{
	public interface IRegistryKey
	{
		IRegistryKey OpenSubKey(string name, bool writable);
		object GetValue(string name, object defaultValue);
		void Close();
	}

	public class RegistryKeyWrapper : IRegistryKey
	{
		private readonly RegistryKey _registryKey;

		public RegistryKeyWrapper(RegistryKey registryKey)
		{
			_registryKey = registryKey;
		}

		public IRegistryKey OpenSubKey(string name, bool writable)
		{
			var subKey = _registryKey.OpenSubKey(name, writable);
			// A missing subkey comes back as null, not as a wrapper around null, so callers must
			// null-check.
			return subKey == null ? null : new RegistryKeyWrapper(subKey);
		}

		public object GetValue(string name, object defaultValue)
		{
			// A null inner key yields the default instead of throwing.
			return _registryKey == null ? defaultValue : _registryKey.GetValue(name, defaultValue);
		}

		public void Close()
		{
			_registryKey?.Close();
		}
	}
}
