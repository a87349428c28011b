// Stand-in for the .NET Framework's InstallUtil.exe: "/name=value ... assembly" runs the assembly's installers with those parameters.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;

namespace InstallUtil
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            InstallContext context = new InstallContext();
            ArrayList installers = new ArrayList();
            foreach (string arg in args)
            {
                int eq = arg.IndexOf('=');
                if (arg.StartsWith("/") && eq > 0)
                {
                    context.Parameters[arg.Substring(1, eq - 1)] = arg.Substring(eq + 1);
                    continue;
                }
                foreach (Type type in Assembly.LoadFrom(arg).GetTypes())
                {
                    RunInstallerAttribute run = (RunInstallerAttribute)Attribute.GetCustomAttribute(type, typeof(RunInstallerAttribute));
                    if (run != null && run.RunInstaller && typeof(Installer).IsAssignableFrom(type))
                    {
                        installers.Add(Activator.CreateInstance(type));
                    }
                }
            }
            Hashtable state = new Hashtable();
            foreach (Installer installer in installers)
            {
                installer.Context = context;
                try
                {
                    installer.Install(state);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Install failed, rolling back: " + e.Message);
                    // Only the installer that threw is rolled back, and no InstallState file is
                    // written, whereas InstallUtil rolls back every installer of the run and keeps
                    // its state in that file.
                    installer.Rollback(state);
                    return 1;
                }
            }
            foreach (Installer installer in installers)
            {
                installer.Commit(state);
            }
            Console.WriteLine("Install completed.");
            return 0;
        }
    }
}
