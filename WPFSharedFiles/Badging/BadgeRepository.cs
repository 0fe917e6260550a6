/*
 * Stores per-badge visibility as current-user registry values under a Badging subkey of the
 * editor's key, one value per badge ID. Reads default to visible, so a badge keeps showing until
 * SetIsBadgeVisible records false.
 */
using System;
using EditionConstantsCS;
using NeverTranslateNS;
using WPFSharedFiles.Registry;

namespace WPFSharedFiles.Badging
{
    public class BadgeRepository : IBadgeRepository
    {
        private readonly IRegistryManager _registryManager;

        private readonly string _badgingRegPath = NeverTranslateClass.NeverTranslate(RegistryKeyPathProvider.EditorRegKeyPath + @"\Badging");


        public BadgeRepository(IRegistryManager registryManager)
        {
            _registryManager = registryManager ?? throw new ArgumentNullException(nameof(registryManager));
        }

        public bool GetIsBadgeVisible(string? badgeId)
        {
            // The ID is used as the registry value name, so null and empty are rejected by both
            // methods.
            if (string.IsNullOrEmpty(badgeId))
                throw new ArgumentException("Badge Id cannot be null or empty".NeverTranslate());

            bool defaultVal = true;
            // The default goes in as the string "True". A missing value, or any text bool.TryParse
            // rejects such as "yes", also ends up as true.
            string rawValue = _registryManager.ReadCurrentUserKey(_badgingRegPath, badgeId!, defaultVal.ToString());
            if (!bool.TryParse(rawValue, out var result))
                result = defaultVal;
            return result;
        }

        public void SetIsBadgeVisible(string? badgeId, bool isBadgeVisible)
        {
            if (string.IsNullOrEmpty(badgeId))
                throw new ArgumentException("Badge Id cannot be null or empty".NeverTranslate());

            // The flag is passed as a bool, whereas the read side supplies a string default and
            // parses the result.
            _registryManager.WriteCurrentUserKey(_badgingRegPath, badgeId!, isBadgeVisible);
        }
    }
}
