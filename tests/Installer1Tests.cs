/*
 * Tests drive Installer1 through Install and Uninstall, each on an installer whose context holds a
 * single command-line parameter. The install tests point dir at the stubs folder, and the failing
 * case sets SETUP_EXIT_CODE and expects the exception message to end with that value. The
 * uninstall test runs twice, first with the settings file present and then without it.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Xunit;

namespace InstallerClass
{
    public class Installer1Tests
    {
        private static Installer1 Create(string parameter)
        {
            Installer1 installer = new Installer1();
            // InstallContext parses the single key=value argument into its parameters, as Program
            // does with its args.
            installer.Context = new InstallContext(null, new[] { parameter });
            return installer;
        }

        [Fact]
        public void InstallSucceedsWhenSetupExitsZero()
        {
            // The test has no assertion, so it passes as long as Install throws nothing.
            Create("dir=../../../../stubs/").Install(new Hashtable());
        }

        [Fact]
        public void InstallThrowsWithExitCodeWhenSetupFails()
        {
            Environment.SetEnvironmentVariable("SETUP_EXIT_CODE", "42");
            try
            {
                InstallException iex = Assert.Throws<InstallException>(() => Create("dir=../../../../stubs/").Install(new Hashtable()));
                Assert.EndsWith("42", iex.Message);
            }
            finally
            {
                // Cleared in finally so other tests see no override, even when the assertions
                // fail.
                Environment.SetEnvironmentVariable("SETUP_EXIT_CODE", null);
            }
        }

        [Fact]
        public void UninstallDeletesSettingsFileAndPassesOverMissingOne()
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "alvodor", "eDocuTool", "settings");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "eDocuToolSettings.xml");
            File.WriteAllText(file, "<settings />");

            Create("dir=").Uninstall(null);
            Assert.False(File.Exists(file));
            // The file is already gone here, so this run checks that a missing file does not
            // throw.
            Create("dir=").Uninstall(null);
        }
    }
}
