/*
 * Checks how CultureLoader maps three-letter install-language codes to cultures and how it reads
 * the install language from the registry. The registry is replaced by FakeKey, an in-memory tree
 * that implements IRegistryKey. Each fallback case breaks the lookup at a different step, and
 * every one of them must yield "enu".
 */
using System.Collections.Generic;
using System.Security;
using EditionConstantsCS;
using Xunit;

namespace EditionConstantsCS.Tests
{
    public class CultureLoaderTests
    {
        /// <summary>
        /// "JPN" shows that matching ignores case; an unknown code and an empty one both fall back
        /// to en-US.
        /// </summary>
        [Theory]
        [InlineData("deu", "de-DE")]
        [InlineData("JPN", "ja-JP")]
        [InlineData("xyz", "en-US")]
        [InlineData("", "en-US")]
        public void GetCulture_MapsThreeLetterNameOrFallsBack(string installLanguage, string expected)
        {
            Assert.Equal(expected, CultureLoader.GetCulture(installLanguage).Name);
        }

        [Fact]
        public void GetInstalledLanguage_ReadsInstallLangAndClosesKey()
        {
            var key = new FakeKey { Values = { ["InstallLang"] = "fra" } };
            var root = new FakeKey { SubKeys = { [RegistryKeyPathProvider.CamtasiaRegistryKeyPath] = key } };

            Assert.Equal("fra", CultureLoader.GetInstalledLanguage(root));
            // The subkey that GetInstalledLanguage opened has to be closed again afterwards.
            Assert.True(key.Closed);
        }

        /// <summary>
        /// Root one has no Camtasia key, root two has a key without InstallLang, and root three has
        /// a whitespace-only value; root four throws when a subkey is opened.
        /// </summary>
        public static IEnumerable<object[]> FallbackRoots()
        {
            var path = RegistryKeyPathProvider.CamtasiaRegistryKeyPath;
            yield return new object[] { new FakeKey() };
            yield return new object[] { new FakeKey { SubKeys = { [path] = new FakeKey() } } };
            yield return new object[] { new FakeKey { SubKeys = { [path] = new FakeKey { Values = { ["InstallLang"] = "  " } } } } };
            // A SecurityException thrown by OpenSubKey has to be caught and treated like a missing
            // key.
            yield return new object[] { new FakeKey { ThrowOnOpen = true } };
        }

        [Theory]
        [MemberData(nameof(FallbackRoots))]
        public void GetInstalledLanguage_FallsBackToEnglish(FakeKey root)
        {
            Assert.Equal("enu", CultureLoader.GetInstalledLanguage(root));
        }

        /// <summary>
        /// Mirrors the registry API: an unknown subkey gives null, and an unknown value gives the
        /// caller's default.
        /// </summary>
        public class FakeKey : IRegistryKey
        {
            public Dictionary<string, FakeKey> SubKeys { get; } = new Dictionary<string, FakeKey>();
            public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();
            public bool ThrowOnOpen { get; set; }
            public bool Closed { get; private set; }

            public IRegistryKey OpenSubKey(string name, bool writable)
            {
                if (ThrowOnOpen)
                {
                    throw new SecurityException();
                }
                return SubKeys.TryGetValue(name, out var key) ? key : null;
            }

            public object GetValue(string name, object defaultValue)
            {
                return Values.TryGetValue(name, out var value) ? value : defaultValue;
            }

            public void Close()
            {
                Closed = true;
            }
        }
    }
}
