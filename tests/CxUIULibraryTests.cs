/*
 * Tests the CxUIULibrary example program and its library end to end. Each test copies the built
 * files into a new folder, runs the example with one task argument and checks the lines it prints.
 * The tests cover what each task reports, starting a program with an argument, the result when the
 * native library is absent, a setting read from an ini file, and the registry value read by
 * IsUWPInstallingBackground.
 */
using System.Collections.Generic;
using System.IO;
using CxUIULibrary;
using Microsoft.Win32;
using Xunit;

namespace Clients.Tests
{
    public class CxUIULibraryTests
    {
        /// <summary>
        /// Under Mono, MONO_IOMAP=all ignores differences in case and in slash direction within
        /// paths, so the example's Windows-style file names resolve on Linux.
        /// </summary>
        private static readonly Dictionary<string, string> IoMap = new Dictionary<string, string> { { "MONO_IOMAP", "all" } };

        /// <summary>
        /// An install folder holding the example, the library and the stand-ins, as the README lays it.
        /// </summary>
        private static string InstallFolder(bool withNativeLibrary = true)
        {
            string folder = Programs.NewFolder();
            foreach (string file in new[] { "CxUIULibraryExample.exe", "CxUIULibrary.dll", "CxUIULibrary.dll.config", "Wow64Redirection.so", "CxUIULib32.dll" })
            {
                // Leaving out CxUIULib32.dll lets MissingNativeLibraryFails see the result
                // reported without the native library.
                if (withNativeLibrary || file != "CxUIULib32.dll")
                {
                    File.Copy(Path.Combine(Programs.Folder, file), Path.Combine(folder, file));
                }
            }
            return folder;
        }

        private static string Run(string folder, string task)
        {
            return Programs.Run(folder, Path.Combine(folder, "CxUIULibraryExample.exe") + " " + task, IoMap);
        }

        [Theory]
        [InlineData("/D", "OnWorkerComplete: null")]
        [InlineData("-UWP", "OnWorkerComplete: null")]
        [InlineData("/STARTAPP=missing.exe", "OnWorkerComplete: (0x0017)")]
        [InlineData("", "OnWorkerComplete: (0x0012)\nSupportedSSIDs: STANDIN-0001")]
        public void TaskReportsItsResult(string task, string expected)
        {
            Assert.Contains(expected, Run(InstallFolder(), task));
        }

        [Fact]
        public void StartAppStartsTheProgramWithItsArgument()
        {
            string folder = InstallFolder();
            // The script writes run.txt and only then renames it. So once started.txt exists, the
            // argument has already been fully written to it.
            File.WriteAllText(Path.Combine(folder, "app.sh"), "#!/bin/sh\ncd \"$(dirname \"$0\")\" && echo \"$1\" > run.txt && mv run.txt started.txt\n");
            // A file made by File.WriteAllText is not executable, so the script needs the execute
            // bit before the example can start it.
            Programs.Start(folder, "chmod", "+x app.sh").WaitForExit();

            // The text after the comma reaches the program as its first argument, here -x.
            Assert.Contains("OnWorkerComplete: null", Run(folder, "/STARTAPP=app.sh,-x"));
            string started = Path.Combine(folder, "started.txt");
            // The started program can still be running after the example returns, so the test
            // polls for the file.
            Assert.True(Programs.WaitFor(() => File.Exists(started)));
            Assert.Equal("-x", File.ReadAllText(started).Trim());
        }

        [Fact]
        public void MissingNativeLibraryFails()
        {
            Assert.Contains("OnWorkerComplete: (0x0020)", Run(InstallFolder(false), "/D"));
        }

        [Fact]
        public void IniDisablesTheUi()
        {
            string folder = InstallFolder();
            // The first line is commented out and the key matches regardless of case. The expected
            // 3 shows that the first live entry wins over the later 2.
            File.WriteAllText(Path.Combine(folder, "CxUIULib.ini"), ";DisableCxUIUExeUI=1\ndisablecxuiuexeui=3\nDisableCxUIUExeUI=2\n");

            Assert.Contains("DisableCxUIUExeUI: 3", Run(folder, "/D"));
        }

        [Fact]
        public void SvcStateTwoMeansInstallingInBackground()
        {
            // The value is written under HKLM, so the test needs rights to write there.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\CxUIUSvc"))
            {
                key.SetValue("SvcState", 2);
            }
            Assert.True(new CxUIULib().IsUWPInstallingBackground());

            // With the key deleted, the second call shows that a missing value reads as not
            // installing.
            Registry.LocalMachine.DeleteSubKey(@"Software\CxUIUSvc");
            Assert.False(new CxUIULib().IsUWPInstallingBackground());
        }
    }
}
