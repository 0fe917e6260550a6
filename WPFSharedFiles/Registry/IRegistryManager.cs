namespace WPFSharedFiles.Registry
{
    public interface IRegistryManager
    {
        string ReadCurrentUserKey(string keyPath, string valueName, string defaultValue);
        void WriteCurrentUserKey(string keyPath, string valueName, bool value);
    }
}
