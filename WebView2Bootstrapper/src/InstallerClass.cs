/*
 * Runs during setup as an installer custom action. It looks for the WebView2 runtime's EdgeUpdate
 * client key in the registry and, if that key is missing, silently runs the bundled x86 runtime
 * installer from the target directory, waiting for it to finish.
 */
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace WebView2Bootstrapper
{
    [System.ComponentModel.RunInstaller(true)]
    public class InstallerClass : Installer
    {
        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            if (IsWebViewInstalled())
            {
                return;
            }
            // The "targetdir" parameter must be passed to the custom action, because Path.Combine
            // throws on a null path.
            string installerPath = Path.Combine(Context.Parameters["targetdir"], "MicrosoftEdgeWebView2RuntimeInstallerX86.exe");

            if (!File.Exists(installerPath))
            {
                return;
            }

            Process process = new Process
            {
                StartInfo =
                {
                    FileName = installerPath,
                    Arguments = "/silent /install",
                    UseShellExecute = true,
                }
            };
            process.Start();
            // Blocks so that setup does not continue before the runtime install has finished.
            process.WaitForExit();
        }

        private bool IsWebViewInstalled()
        {
            // Only the key's existence is checked; no version is read.
            return Registry.LocalMachine.OpenSubKey(
                       "SOFTWARE\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}") !=
                   null;
        }
    }
}
