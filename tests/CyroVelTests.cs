/*
 * Tests the service executable. The first test calls its entry point with install and uninstall
 * switches and checks the registry flag that each one sets. The second test runs the service under
 * mono-service with a file-based event log and waits until the service can take SIGTERM. It then
 * kills the service and checks for the start and stop messages. The helpers read a process's
 * signal state from /proc and join all log files into one string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using CyroVel;
using Microsoft.Win32;
using Xunit;

namespace Clients.Tests
{
    public class CyroVelTests
    {
        [Fact]
        public void InstallAndUninstallSetTheNgenFlag()
        {
            // Calling the entry point through reflection runs the executable's argument handling
            // inside the test process.
            var main = typeof(CxService).Assembly.EntryPoint;

            main.Invoke(null, new object[] { new[] { "/install" } });
            Assert.Equal(1, Ngen());

            main.Invoke(null, new object[] { new[] { "/uninstall" } });
            Assert.Equal(0, Ngen());
        }

        private static object Ngen()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Callario"))
            {
                return key.GetValue("Ngen");
            }
        }

        [Fact]
        public void ServiceLogsItsStartAndStop()
        {
            string folder = Programs.NewFolder();
            string logs = Path.Combine(folder, "eventlog");
            // MONO_EVENTLOG_TYPE=local: makes Mono's EventLog write its entries as files under
            // this folder.
            var environment = new Dictionary<string, string> { { "MONO_EVENTLOG_TYPE", "local:" + logs } };
            // With --no-daemon, mono-service stays in the foreground, so the Process object
            // follows the service itself. The -l: option puts its lock file in the test folder.
            string arguments = "--no-daemon -l:" + Path.Combine(folder, "lock") + " " + Path.Combine(Programs.Folder, "CyroVel.exe");

            using (Process service = Programs.Start(folder, "mono-service", arguments, environment))
            {
                Assert.True(Programs.WaitFor(() => EventLogText(logs).Contains("CyroVel started")));
                // The kill must wait for TakesSigterm; otherwise OnStop never runs and "stopped"
                // is never logged.
                Assert.True(Programs.WaitFor(() => TakesSigterm(service.Id)));
                Process.Start("/bin/sh", "-c \"kill " + service.Id + "\"").WaitForExit();
                // The 30-second limit covers OnStop writing its entry and the process exiting.
                Assert.True(service.WaitForExit(30000));
            }
            Assert.Contains("CyroVel stopped", EventLogText(logs));
        }

        /// <summary>
        /// mono-service catches SIGTERM (bit 0x4000 of SigCgt) only after OnStart, and hears it only once its main
        /// thread waits in poll: a SIGTERM before the handler ends the process without OnStop, one before the poll is never read.
        /// </summary>
        private static bool TakesSigterm(int pid)
        {
            // SigCgt is a hex mask of caught signals in which signal n sets bit n-1. SIGTERM is
            // signal 15, so its bit is 0x4000.
            string mask = File.ReadLines("/proc/" + pid + "/status").First(line => line.StartsWith("SigCgt:")).Substring("SigCgt:".Length);
            // wchan names the kernel function the main thread sleeps in, so "poll" there shows it
            // is blocked in poll.
            return (Convert.ToUInt64(mask.Trim(), 16) & 0x4000) != 0 && File.ReadAllText("/proc/" + pid + "/wchan").Contains("poll");
        }

        private static string EventLogText(string logs)
        {
            // Returns empty text while the folder is missing, so WaitFor can poll before the
            // service has logged anything.
            return Directory.Exists(logs)
                ? string.Concat(Directory.GetFiles(logs, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText))
                : "";
        }
    }
}
