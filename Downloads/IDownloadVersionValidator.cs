/*
 * Checks a download's required version, returning whether it passes validation.
 */
using System;

namespace Downloads
{
    public interface IDownloadVersionValidator
    {
        bool ValidateVersion(Version downloadRequiredVersion);
    }
}
