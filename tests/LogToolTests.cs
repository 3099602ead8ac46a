/*
 * Runs the LogTool example under mono in a new temporary folder, then checks the log file it
 * appends to for one line with its arguments and its caller.
 */
using System.IO;
using Xunit;

namespace Clients.Tests
{
    public class LogToolTests
    {
        [Fact]
        public void ExampleAppendsTimedMessageWithItsCaller()
        {
            string folder = Programs.NewFolder();
            Programs.Run(folder, "--debug " + Path.Combine(Programs.Folder, "LogToolExample.exe") + " hello log");

            // Under Mono the Windows path D:\UWPLog\uwp.log names a file in the working directory.
            string[] lines = File.ReadAllLines(Path.Combine(folder, "D:\\UWPLog\\uwp.log"));
            Assert.Single(lines);
            // Expects a timestamp with milliseconds after a colon, four spaces, the joined
            // arguments, then the file, class, method and a line number of 1 or more in brackets.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d:\d{3}    hello log\[\S*Program\.cs\.Program\.Main\.[1-9]\d*\]$", lines[0]);
        }
    }
}
