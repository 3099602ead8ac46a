using System.Diagnostics;
using System.ServiceProcess;
using CyroVel.Util;

namespace CyroVel
{
    /// <summary>
    /// The Windows service that Program.Main runs; it logs its start and stop through CxEventLog.
    /// </summary>
    public class CxService : ServiceBase
    {
        public const string CxServiceName = "CyroVel";

        public CxService()
        {
            ServiceName = CxServiceName;
        }

        protected override void OnStart(string[] args)
        {
            CxEventLog.Log(ServiceName + " started", EventLogEntryType.Information);
        }

        protected override void OnStop()
        {
            CxEventLog.Log(ServiceName + " stopped", EventLogEntryType.Information);
        }
    }
}
