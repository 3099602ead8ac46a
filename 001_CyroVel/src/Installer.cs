/*
 * Registers this assembly's service with the system, or removes it, from inside the program rather
 * than through an external install tool. Install and Uninstall each build a new
 * TransactedInstaller around an AssemblyInstaller for this assembly. That installer finds
 * CxServiceInstaller through its RunInstaller attribute and runs its account and service
 * installers.
 */
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace CyroVel
{
    /// <summary>
    /// Installs or removes the service in-process, through the installer below.
    /// </summary>
    public static class Installer
    {
        public static void Install()
        {
            using (TransactedInstaller installer = CreateInstaller())
            {
                // A transacted install starts from an empty state dictionary and rolls back every
                // child installer if any one of them fails.
                installer.Install(new Hashtable());
            }
        }

        public static void Uninstall()
        {
            using (TransactedInstaller installer = CreateInstaller())
            {
                installer.Uninstall(null);
            }
        }

        private static TransactedInstaller CreateInstaller()
        {
            var installer = new TransactedInstaller();
            // The empty array passes no command-line options, and UseNewContext gives the assembly
            // installer its own install context.
            installer.Installers.Add(new AssemblyInstaller(Assembly.GetExecutingAssembly(), new string[0]) { UseNewContext = true });
            return installer;
        }
    }

    /// <summary>
    /// Found by the AssemblyInstaller through its RunInstaller attribute.
    /// </summary>
    [RunInstaller(true)]
    public class CxServiceInstaller : System.Configuration.Install.Installer
    {
        public CxServiceInstaller()
        {
            // The service runs as LocalSystem and starts automatically. Its name comes from
            // CxService.CxServiceName, so the registered service and the running one share the
            // same name.
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller { ServiceName = CxService.CxServiceName, StartType = ServiceStartMode.Automatic });
        }
    }
}
