/*
 * Resolves a fixed relative path against the settings server address each time it is asked, so a
 * change of environment or environment variable takes effect.
 */
using System;

namespace Identity.Product.Services.Impl.ServerUri
{
    internal abstract class ServerUriBase
    {
        private readonly string _path;

        protected ServerUriBase(string path)
        {
            _path = path;
        }

        public Uri GetServerUriFromSettings()
        {
            return new Uri(Settings.ServerAddress, _path);
        }
    }
}
