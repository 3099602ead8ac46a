/*
 * Tests the localized strings and the debug log of the core library. The culture test switches the
 * thread's UI culture, reads strings from the shared NamedStrings instance and then restores the
 * culture. The property test checks that setting the equalizer profile raises a change
 * notification and produces a formatted title. The log test checks that enabling the log writes a
 * line with its severity to a file and that disabling the log deletes that file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using TellaVo.Core;
using Xunit;

namespace Clients.Tests
{
    public class TellaVoTests
    {
        [Theory]
        [InlineData("en-US", "Optimize Microphone for:", "Optimize Speaker for:", "Audio Controls")]
        [InlineData("zh-TW", "Optimize my microphone for:", "優化我的揚聲器:", "音訊控制項")]
        [InlineData("zh-CN", "Optimize my microphone for:", "优化我的扬声器:", "音频控件")]
        [InlineData("fr-FR", "Optimize my microphone for:", "Optimize Speaker for:", "Audio Controls")]
        public void StringsFollowTheCulture(string culture, string microphone, string speaker, string title)
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            // String lookup follows CurrentUICulture, so each row pins the exact text for its
            // culture. Even the English wording differs between rows.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            try
            {
                HpLocalizableStrings strings = HpLocalizableStrings.NamedStrings;
                Assert.Equal(microphone, strings.Optimizemymicrophonefor);
                Assert.Equal(speaker, strings.Optimizemyspeakerfor);
                Assert.Equal(title, strings.Title);
            }
            finally
            {
                // Restoring in finally keeps a failed assert from leaving later tests in another
                // culture.
                Thread.CurrentThread.CurrentUICulture = before;
            }
        }

        [Fact]
        public void EqualizerProfileRaisesPropertyChanged()
        {
            HpLocalizableStrings strings = HpLocalizableStrings.NamedStrings;
            string changed = null;
            strings.PropertyChanged += (sender, e) => changed = e.PropertyName;

            // The setter takes only the profile name; the getter returns it wrapped as "Equalizer
            // (Music)".
            strings.EQwithProfile = "Music";

            Assert.Equal("EQwithProfile", changed);
            Assert.Equal("Equalizer (Music)", strings.EQwithProfile);
            // NamedStrings is shared, so this also checks that the setter left an unrelated string
            // unchanged.
            Assert.Equal("Audio Enhancements", strings.AudioEnhancements);
        }

        [Fact]
        public void DebugLogWritesWhileEnabledAndIsRemovedOnDisable()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Callario") + "\\TellaVoDebugFile.txt";
            TraceDebugLog log = TraceDebugLog.Singleton;

            log.SetLogStatus(LogStatus.Enable);
            log.Write(Severity.WARNING, "volume changed");
            // FileShare.ReadWrite lets this read succeed while the log still holds the file open
            // for writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                Assert.Contains("WARNING: volume changed", reader.ReadToEnd());
            }

            log.SetLogStatus(LogStatus.Disable);
            // Disabling deletes the file rather than just stopping writes to it.
            Assert.False(File.Exists(file));
        }
    }
}
