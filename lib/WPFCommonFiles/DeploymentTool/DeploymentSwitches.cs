namespace WPFCommonFiles.DeploymentTool
{
    /// <summary>
    /// Features a deployment can turn on or off.
    /// </summary>
    public static class DeploymentSwitches
    {
        public static bool IsQuizzingEnabled() => true;
    }
}
