/*
 * Checks that Settings reads appSettings from SysTrayUE.config in the current working directory,
 * which is why the file is written into a fresh directory first.
 */
using System.IO;
using Xunit;

namespace UpdaterDialogs.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ReadsSysTrayUEConfigInTheWorkingDirectory()
        {
            Dialog.UseNewWorkingDirectory();
            File.WriteAllText("SysTrayUE.config",
                "<configuration><appSettings><add key=\"Server\" value=\"localhost\" /><add key=\"Proxy\" value=\"\" /></appSettings></configuration>");

            SystrayUE.Settings settings = SystrayUE.Settings.Instance;

            Assert.Equal("localhost", settings["Server"]);
            // An empty value comes back empty, not replaced by the default; only a missing key
            // gives null or the default.
            Assert.Equal("", settings.Value("Proxy", "unused"));
            Assert.Null(settings.Value("Missing"));
            Assert.Equal("fallback", settings.Value("Missing", "fallback"));
        }
    }
}
