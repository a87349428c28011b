// Stand-in for MicrosoftEdgeWebView2RuntimeInstallerX86.exe: "/silent /install" registers the runtime under the key setup checks.
using System;
using Microsoft.Win32;

namespace WebView2RuntimeInstaller
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (Array.IndexOf(args, "/install") < 0)
            {
                return 1;
            }
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}").Close();
            return 0;
        }
    }
}
