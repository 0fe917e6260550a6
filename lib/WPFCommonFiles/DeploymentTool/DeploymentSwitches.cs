using System;
using EditionConstantsCS;
using Microsoft.Win32;

namespace WPFCommonFiles.DeploymentTool
{
    /// <summary>
    /// Features a deployment can turn off, read from the product's machine registry key; a switch
    /// that is not set leaves the feature on.
    /// </summary>
    public static class DeploymentSwitches
    {
        public static bool IsQuizzingEnabled()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(RegistryKeyPathProvider.CamtasiaRegistryKeyPath + @"\DeploymentTool"))
            {
                return Convert.ToInt32(key?.GetValue("QuizzingEnabled") ?? 1) != 0;
            }
        }
    }
}
