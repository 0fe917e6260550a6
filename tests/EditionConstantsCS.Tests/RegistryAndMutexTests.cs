/*
 * Runs the registry wrapper and the mutex check against the real operating system. GUID-based
 * names keep parallel or repeated runs from colliding.
 */
using System;
using System.Threading;
using EditionConstantsCS;
using Microsoft.Win32;
using Xunit;

namespace EditionConstantsCS.Tests
{
    public class RegistryAndMutexTests
    {
        [Fact]
        public void RegistryKeyWrapper_ReadsRealKeys()
        {
            var name = @"Software\EditionConstantsTests\" + Guid.NewGuid().ToString("N");
            // The handle used to create the key is disposed before the wrapper reads, so the
            // wrapper has to open the key on its own.
            using (var created = Registry.CurrentUser.CreateSubKey(name))
            {
                created.SetValue("InstallLang", "deu");
            }
            try
            {
                var root = new RegistryKeyWrapper(Registry.CurrentUser);
                var key = root.OpenSubKey(name, false);

                Assert.Null(root.OpenSubKey(name + @"\missing", false));
                Assert.Equal("deu", key.GetValue("InstallLang", "enu"));
                Assert.Equal("enu", key.GetValue("Other", "enu"));
                key.Close();
            }
            finally
            {
                // The finally block removes the test key even when an assertion fails.
                Registry.CurrentUser.DeleteSubKeyTree(name);
            }
        }

        [Fact]
        public void MutexRunningChecker_SeesOnlyHeldMutex()
        {
            var name = "EditionConstantsTests-" + Guid.NewGuid().ToString("N");
            // Passing true makes this thread own the named mutex until the using block ends.
            using (new Mutex(true, name))
            {
                Assert.True(MutexRunningChecker.IsRunning(name));
            }
            // A name that was never created must report that nothing is running.
            Assert.False(MutexRunningChecker.IsRunning("EditionConstantsTests-unknown-" + Guid.NewGuid().ToString("N")));
        }
    }
}
