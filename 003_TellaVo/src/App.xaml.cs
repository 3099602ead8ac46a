/*
 * Reads command-line switches once at startup, then uses a machine-wide named mutex so that only
 * one instance keeps running. A later instance forwards its caption, message, plug state, language
 * and icon flag to the running instance's window through WM_COPYDATA, then exits at once. The
 * first instance keeps the mutex and sets the log status. It then creates a
 * SessionNotificationClient for the app ID and locale, and shows one notification unless
 * /hidetoast:1 was given. On exit it releases the mutex it owns.
 */
using System;
using System.Threading;
using System.Windows;
using TellaVo.Core;
using SmartAudio.Localization.Properties;


namespace TellaVo
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {

        /// <summary>
        /// About Caption and Title
        /// </summary>
        public static string AppName = "TellaVo";
        /// <summary>
        /// The first instance owns this from creation until Application_Exit releases it. A second
        /// instance closes its handle and sets it to null before exiting.
        /// </summary>
        private static Mutex _appMutex;
        private SessionNotificationClient _sessionNotifier = null;
        /// <summary>
        /// Stays Non unless /debug:true or /debug:false changes it; logStatus gives other code
        /// read-only access.
        /// </summary>
        private static LogStatus _logStatus = LogStatus.Non;
        public static LogStatus logStatus { get { return _logStatus; } }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // GetCommandLineArgs also returns the program path as its first element. It is scanned
            // like the rest but normally carries none of the switch prefixes.
            string[] args = Environment.GetCommandLineArgs();
            // These defaults hold when a switch is absent: AppID "Callario", an empty caption and
            // message, no plug state and "en-US".
            string AppID = "Callario";
            string Caption = string.Empty;
            string Message = string.Empty;
            string Plugged = string.Empty;
            string Language = "en-US"; //Language unknown at this time.
            bool blUseDefaultIcon = false;
            bool hideToast = false;
            bool hingeSensorEnabled = false;

            foreach (string arg in args)
            {
                // A switch matches if its prefix appears anywhere in the argument, and only the
                // first matching branch runs. A repeated switch keeps its last value. Replace
                // strips every copy of the prefix, so "/appid:Foo" gives "Foo".
                if (arg.IndexOf("/appid:", 0) != -1)
                {
                    AppID = arg.Replace("/appid:", "");
                }
                else if (arg.IndexOf("/plug:", 0) != -1)
                {
                    Plugged = arg.Replace("/plug:", "");
                }
                else if (arg.IndexOf("/language:", 0) != -1)
                {
                    Language = arg.Replace("/language:", "");
                }
                else if (arg.IndexOf("/caption:", 0) != -1)
                {
                    Caption = arg.Replace("/caption:", "");
                }
                else if (arg.IndexOf("/message:", 0) != -1)
                {
                    Message = arg.Replace("/message:", "");
                }
                else if (arg.IndexOf("/hidetoast:", 0) != -1)
                {
                    string hideString = arg.Replace("/hidetoast:", "");
                    // Only the exact text "1" turns the flag on; "true" or "yes" leave it false.
                    hideToast = hideString == "1";
                }
                else if (arg.IndexOf("/enabledhinge:", 0) != -1)
                {
                    string hingeString = arg.Replace("/enabledhinge:", "");
                    // Same rule as /hidetoast: only "1" enables it.
                    hingeSensorEnabled = hingeString == "1";
                }
                else if (arg.IndexOf("/debug:", 0) != -1)
                {
                    string debugString = arg.Replace("/debug:", "");
                    // String.Compare is case-sensitive here, so "/debug:True" matches neither
                    // branch and leaves the status as it was.
                    if (String.Compare("true", debugString) == 0)
                    {
                        _logStatus = LogStatus.Enable;
                    }
                    else if (String.Compare("false", debugString) == 0)
                    {
                        _logStatus = LogStatus.Disable;
                    }
                }
                else if (arg.IndexOf("/UseDefaultIcon:", 0) != -1)
                {
                    string UseDefaultIconString = arg.Replace("/UseDefaultIcon:", "");
                    if (string.Compare("1", UseDefaultIconString) == 0)
                    {
                        blUseDefaultIcon = true;
                    }
                }
            }
            
            bool createdNew;
            // initiallyOwned is true, so the creating process holds the mutex at once. The Global\
            // prefix puts the name in the machine-wide namespace, so a copy started in any session
            // finds it.
            _appMutex = new Mutex(true, string.Format(@"Global\{0}", AppName), out createdNew);
            if (!createdNew)
            {
                // With /hidetoast:1, a second instance forwards nothing and just exits.
                if (!hideToast)
                {
                    // Finds the running instance by its window title. If no window has that title,
                    // nothing is sent and this instance still exits.
                    IntPtr hWnd = Win32Helper.FindWindow(null, AppName);
                    if (!hWnd.Equals(IntPtr.Zero))
                    {
                        COPYDATASTRUCT cds = new COPYDATASTRUCT();
                        // The fields are sent in a fixed order, separated by "##". Example:
                        // "TellaVo##Callario##Hi##Msg##1##en-US##False". The text is UTF-16, so
                        // cbData is two bytes per character, with no terminator.
                        byte[] data = System.Text.Encoding.Unicode.GetBytes(string.Format("{0}##{1}##{2}##{3}##{4}##{5}##{6}", AppName, AppID, Caption, Message, Plugged, Language, blUseDefaultIcon));
                        cds.dwData = (IntPtr)256;
                        // The bytes are copied into unmanaged memory because WM_COPYDATA carries a
                        // pointer and a byte count, not managed objects.
                        cds.lpData = System.Runtime.InteropServices.Marshal.AllocHGlobal(data.Length);
                        System.Runtime.InteropServices.Marshal.Copy(data, 0, cds.lpData, data.Length);
                        cds.cbData = data.Length;
                        // SendMessage returns only after the receiving window has handled the
                        // message, so the copied data stays in place for the whole call.
                        Win32Helper.SendMessage(hWnd, Win32Helper.WM_COPYDATA, IntPtr.Zero, ref cds);
                    }
                }
                _appMutex.Close();
                _appMutex = null;
                // Environment.Exit ends the process here, so this instance shows no window and the
                // return below is not reached.
                Environment.Exit(0);
                return;
            }
            else
            {
                try
                {
                    // Logging follows what /debug said; without it the status stays Non.
                    TraceDebugLog.Singleton.SetLogStatus(_logStatus);
                    _sessionNotifier = new SessionNotificationClient(AppID);
                    _sessionNotifier.SetLocale(Language);
                    // This is a case-insensitive test of the plug state. "1" or "0" replaces any
                    // caption and message from the command line with the localized plugged or
                    // unplugged text; any other value keeps them.
                    if (string.Compare(Plugged, "1", true) == 0)
                    {
                        Caption = SmartAudio.Localization.Properties.Resources.SA_HDR_Information;
                        Message = SmartAudio.Localization.Properties.Resources.SA_MSG_DevicePlugged;
                    }
                    else if (String.Compare(Plugged, "0", true) == 0)
                    {
                        Caption = SmartAudio.Localization.Properties.Resources.SA_HDR_Information;
                        Message = SmartAudio.Localization.Properties.Resources.SA_MSG_DeviceUnplugged;
                    }

                    if (!hideToast)
                    {
                        _sessionNotifier.ShowNotification(Caption, Message, blUseDefaultIcon);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while creating the notifier, setting its locale or showing the
                    // notification is logged, and startup goes on with no toast.
                    TraceDebugLog.Singleton.Write(Severity.FATALERROR, "Exception Message: " + ex.Message);
                }

                try
                {
                    if (hingeSensorEnabled)
                    {
                    }
                }
                catch(Exception ex)
                {
                    TraceDebugLog.Singleton.Write(Severity.FATALERROR, "Hinge sensor exception message: " + ex.Message);
                }
            }
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // _appMutex is non-null only in the instance that created the mutex, so only that
            // instance releases it.
            if (_appMutex != null)
            {
                _appMutex.ReleaseMutex();
                _appMutex.Close();
            }
            Environment.Exit(0);
        }
    }
}
