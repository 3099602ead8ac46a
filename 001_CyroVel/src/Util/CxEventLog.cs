using System.Diagnostics;

// Event logs are per-system, while sources are per-application(exe),
// so we can put this in a NameSpace.cs with us all.
namespace CyroVel.Util
{
    public class CxEventLog
    {
        private static EventLog _CxEventLog = null;

        static CxEventLog()
        {
            _CxEventLog = new EventLog("CyroVelLog") {Source = "CyroVelSource"};
            // Creating a source needs administrator rights, so the first use of this class from an
            // unprivileged process can throw here.
            if (!EventLog.SourceExists("CyroVelSource"))
            {
                EventLog.CreateEventSource("CyroVelSource", "CyroVelLog");
            }
        }

        //
        // Simple log a message as an event
        //
        public static void Log(string message,EventLogEntryType entryType)
        {
            // WriteEntry writes under the source set above; the static constructor has always run
            // before this call.
            _CxEventLog.WriteEntry(message, entryType);
        }
    }
}
