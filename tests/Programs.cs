using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Clients.Tests
{
    /// <summary>
    /// Starts a program of the build output under Mono, as the README does.
    /// </summary>
    internal static class Programs
    {
        public static string Folder => AppDomain.CurrentDomain.BaseDirectory;

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Process Start(string workingDirectory, string fileName, string arguments, IDictionary<string, string> environment = null)
        {
            var start = new ProcessStartInfo(fileName, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = workingDirectory,
            };
            foreach (var variable in environment ?? new Dictionary<string, string>())
            {
                start.EnvironmentVariables[variable.Key] = variable.Value;
            }
            return Process.Start(start);
        }

        /// <summary>
        /// Polls the condition for up to 30 seconds; true once it holds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Thread.Sleep(100);
            }
            return condition();
        }

        /// <summary>
        /// Runs mono with these arguments and returns what the program printed.
        /// </summary>
        public static string Run(string workingDirectory, string arguments, IDictionary<string, string> environment = null)
        {
            using (Process process = Start(workingDirectory, "mono", arguments, environment))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
