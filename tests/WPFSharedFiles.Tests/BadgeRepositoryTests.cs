/*
 * Exercises BadgeRepository against the real current-user registry, under the editor's key path
 * plus a Badging subkey. Each test instance uses a fresh GUID-based value name so runs do not
 * collide, and finally blocks delete that value again.
 */
using System;
using EditionConstantsCS;
using WPFSharedFiles.Badging;
using WPFSharedFiles.Registry;
using Xunit;

namespace WPFSharedFiles.Tests
{
    public class BadgeRepositoryTests
    {
        private static readonly string BadgingKeyPath = RegistryKeyPathProvider.EditorRegKeyPath + @"\Badging";
        private readonly BadgeRepository _repository = new BadgeRepository(new RegistryManager());
        private readonly string _badgeId = "test." + Guid.NewGuid().ToString("N");

        [Fact]
        public void Visibility_DefaultsToVisibleAndPersistsAsText()
        {
            try
            {
                // A badge with no stored value counts as visible.
                Assert.True(_repository.GetIsBadgeVisible(_badgeId));

                _repository.SetIsBadgeVisible(_badgeId, false);

                // A second repository instance reads the value back, so the setting is persisted
                // in the registry, and it is stored as the string "False".
                Assert.False(new BadgeRepository(new RegistryManager()).GetIsBadgeVisible(_badgeId));
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(BadgingKeyPath))
                    Assert.Equal("False", key.GetValue(_badgeId));
            }
            finally
            {
                // The null-conditional call leaves nothing to delete when the Badging key was
                // never created.
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(BadgingKeyPath, true))
                    key?.DeleteValue(_badgeId, false);
            }
        }

        [Fact]
        public void UnparsableValue_ReadsVisible()
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(BadgingKeyPath))
                key.SetValue(_badgeId, "hidden");
            try
            {
                // Stored text that does not parse as a boolean reads as visible, the same as a
                // missing value.
                Assert.True(_repository.GetIsBadgeVisible(_badgeId));
            }
            finally
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(BadgingKeyPath, true))
                    key.DeleteValue(_badgeId, false);
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("")]
        public void EmptyId_Throws(string badgeId)
        {
            // Null and empty ids both throw ArgumentException, for reads and for writes.
            Assert.Throws<ArgumentException>(() => _repository.GetIsBadgeVisible(badgeId));
            Assert.Throws<ArgumentException>(() => _repository.SetIsBadgeVisible(badgeId, false));
        }
    }
}
