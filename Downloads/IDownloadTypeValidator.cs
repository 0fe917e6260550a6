namespace Downloads
{
    // Validator for downloads based on the file extension
    public interface IDownloadTypeValidator
    {
        /// <summary>
        /// Returns whether a file with this extension may be downloaded.
        /// </summary>
        bool Validate(string fileExtension);
    }
}
