/*
 * Runs as a Windows service, or installs or uninstalls itself, depending on the first command-line
 * argument. With no arguments it hands CxService to the service control manager. With /install or
 * /uninstall it writes the Ngen value under HKLM\Software\Callario (1 or 0) and then calls
 * Installer.
 */
using System.Diagnostics.CodeAnalysis;
using System.ServiceProcess;
using CyroVel.Util;
using Microsoft.Win32;

namespace CyroVel
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                var servicesToRun = new ServiceBase[]
                {
                    new CxService()
                };
                ServiceBase.Run(servicesToRun);
            }
            else
            {
                // Only args[0] is read, and any value other than the two cases matches nothing, so
                // the process exits without doing anything.
                switch (args[0])
                {
                    case @"/install":
                        // The registry flag is written before Installer.Install is called.
                        RegistryUtils.Write(RegistryHive.LocalMachine,
            GlobalDefinitions.CallarioKey, GlobalDefinitions.NgenRegValue, 1);
                        Installer.Install();
                        break;
                    case @"/uninstall":
                        RegistryUtils.Write(RegistryHive.LocalMachine,
            GlobalDefinitions.CallarioKey, GlobalDefinitions.NgenRegValue, 0);
                        Installer.Uninstall();
                        break;
                }
            }
        }
    }
}
