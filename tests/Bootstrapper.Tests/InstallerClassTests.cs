/*
 * Checks that InstallerClass.Install, called the way installutil calls it, starts the WebView2
 * setup in targetdir only when the runtime key is absent. xUnit builds a new instance for each
 * test, so every test gets its own temporary folder and a cleared key, and Dispose removes both
 * again. The static constructor points Mono's LocalMachine hive at a scratch folder. That makes
 * the key the tests check, and the key the copied setup writes, the same key.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Microsoft.Win32;
using WebView2Bootstrapper;
using Xunit;

namespace Bootstrapper.Tests
{
    // Install as installutil calls it: a context holding the targetdir parameter, then Install(stateSaver).
    public class InstallerClassTests : IDisposable
    {
        /// <summary>
        /// The same path the setup stub creates on "/install", so KeyExists sees what the setup
        /// did.
        /// </summary>
        private const string RuntimeKey = "SOFTWARE\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
        private const string Setup = "MicrosoftEdgeWebView2RuntimeInstallerX86.exe";
        /// <summary>
        /// A random name for each instance, so no test sees files left by another test.
        /// </summary>
        private readonly string targetDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static InstallerClassTests()
        {
            // Mono keeps LocalMachine under MONO_REGISTRY_PATH; the tests and the setup they start use a scratch one.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "bootstrapper-tests-registry"));
        }

        public InstallerClassTests()
        {
            Directory.CreateDirectory(targetDir);
            // false means no exception is thrown when the key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(RuntimeKey, false);
        }

        public void Dispose()
        {
            Registry.LocalMachine.DeleteSubKeyTree(RuntimeKey, false);
            Directory.Delete(targetDir, true);
        }

        private static void Install(string targetdir)
        {
            // Context must be set before Parameters is touched; the parameterless InstallContext
            // starts with no targetdir.
            InstallerClass installer = new InstallerClass { Context = new InstallContext() };
            if (targetdir != null)
            {
                installer.Context.Parameters["targetdir"] = targetdir;
            }
            // An empty Hashtable stands for the state saver installutil would pass.
            installer.Install(new Hashtable());
        }

        private static bool KeyExists()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RuntimeKey))
            {
                return key != null;
            }
        }

        [Fact]
        public void KeyPresent_RunsNothing()
        {
            Registry.LocalMachine.CreateSubKey(RuntimeKey).Close();
            File.WriteAllText(Path.Combine(targetDir, Setup), "");  // not runnable: starting it would throw

            // With the key present, this passes only if the empty file is never started.
            Install(targetDir);

            Assert.True(KeyExists());
        }

        [Fact]
        public void KeyAbsent_RunsSetupWhichCreatesKey()
        {
            // The setup stub is built next to the test assembly, and a copy goes into targetdir.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(InstallerClassTests).Assembly.Location), Setup), Path.Combine(targetDir, Setup));

            Install(targetDir);

            Assert.True(KeyExists());
        }

        [Fact]
        public void SetupMissing_Returns()
        {
            Install(targetDir);

            // With no setup file, Install returns without throwing and the key stays absent.
            Assert.False(KeyExists());
        }

        [Fact]
        public void NoTargetDir_Fails()
        {
            // ThrowsAny also accepts subclasses such as ArgumentNullException.
            Assert.ThrowsAny<ArgumentException>(() => Install(null));
        }
    }
}
