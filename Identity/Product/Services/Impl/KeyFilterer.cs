using System;
using System.Collections.Generic;
using System.Linq;
using Identity.Product.Services.Model;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// A key is valid for a product when its major version is the product's or later; keys of
    /// earlier versions, or with no readable version, are not.
    /// </summary>
    internal static class KeyFilterer
    {
        public static IReadOnlyCollection<License> ValidKeysForVersion(List<License> keys, string productVersion)
        {
            return (keys ?? new List<License>()).Where(k => IsValid(k, productVersion)).ToList();
        }

        public static License InvalidKeyWithHighestVersion(List<License> keys, string productVersion)
        {
            return (keys ?? new List<License>()).Where(k => !IsValid(k, productVersion))
                .OrderByDescending(k => Version.TryParse(k.ProductVersion, out var v) ? v : new Version())
                .FirstOrDefault();
        }

        private static bool IsValid(License key, string productVersion)
        {
            return Version.TryParse(key.ProductVersion, out var keyVersion) && Version.TryParse(productVersion, out var version) && keyVersion.Major >= version.Major;
        }
    }
}
