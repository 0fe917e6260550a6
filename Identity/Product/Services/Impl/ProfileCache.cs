/*
 * Serializes the profile's token, user and account flag as JSON to a per-product file under local
 * application data, and reads them back into an existing profile. Restore copies the token into
 * the profile's current Token object instead of replacing it, so anything holding that object sees
 * the restored values.
 */
using System;
using System.IO;
using Identity.Product.Services.Model;
using Newtonsoft.Json;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// Keeps the signed-in token and user between runs in a file under the user's local application data.
    /// </summary>
    internal static class ProfileCache
    {
        /// <summary>
        /// Only these three fields are saved; licence, survey and trial figures are not.
        /// </summary>
        private class Entry
        {
            public Token Token { get; set; }
            public User User { get; set; }
            public bool HasAccount { get; set; }
        }

        public static void Write(UserProfile profile, ProductData product)
        {
            var path = PathFor(product);
            // This creates the product's folder tree on the first write, which WriteAllText needs.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonConvert.SerializeObject(new Entry { Token = profile.Token, User = profile.User, HasAccount = profile.HasAccount }));
        }

        public static void Restore(UserProfile profile, ProductData product)
        {
            var path = PathFor(product);
            // With no file there is nothing cached, and the profile is left unchanged.
            if (!File.Exists(path))
                return;
            var entry = JsonConvert.DeserializeObject<Entry>(File.ReadAllText(path));
            profile.Token.Copy(entry.Token ?? new Token());
            profile.User = entry.User ?? new User();
            profile.HasAccount = entry.HasAccount;
        }

        private static string PathFor(ProductData product)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), product.Name, "Identity", "profile.json");
        }
    }
}
