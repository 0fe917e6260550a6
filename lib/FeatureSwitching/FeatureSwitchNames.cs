namespace FeatureSwitching
{
    public static class FeatureSwitchNames
    {
        /// <summary>
        /// The value equals the constant's name and is the key given to IsFeatureEnabled.
        /// </summary>
        public const string AudiateSyncSingleMediaLocking = "AudiateSyncSingleMediaLocking";
    }
}
