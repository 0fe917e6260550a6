namespace FeatureSwitching
{
    public interface ICamtasiaFeatureManager
    {
        /// <summary>
        /// Takes a switch name string, such as those in FeatureSwitchNames.
        /// </summary>
        bool IsFeatureEnabled(string featureSwitchName);
    }
}
