/*
 * Checks that loading the plug-in yields an output module followed by an import module, in that
 * order, and reads a 16-pixel-wide icon.
 */
using System.Linq;
using Xunit;
using Zoom.Import;

namespace Zoom.Tests
{
    public class ZoomPluginTests
    {
        [Fact]
        public void Load_CreatesOutputAndImportModulesAndReadsEmbeddedIcon()
        {
            var plugin = new ZoomPlugin();

            var modules = plugin.Load(null).ToList();

            Assert.Equal(new[] { typeof(ZoomOutput), typeof(ZoomImport) }, modules.Select(module => module.GetType()));
            Assert.Equal(16, plugin.PluginIcon.Width);
        }
    }
}
