namespace WPFSharedFiles.Registry
{
    /// <summary>
    /// Reads and writes string values under HKEY_CURRENT_USER. A bool is written as its string form,
    /// so it reads back as "True" or "False".
    /// </summary>
    public class RegistryManager : IRegistryManager
    {
        public string ReadCurrentUserKey(string keyPath, string valueName, string defaultValue)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyPath, false))
            {
                return key?.GetValue(valueName, defaultValue)?.ToString() ?? defaultValue;
            }
        }

        public void WriteCurrentUserKey(string keyPath, string valueName, bool value)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue(valueName, value.ToString());
            }
        }
    }
}
