/*
 * Wraps a native install library and a Windows service in one class that picks, from the first
 * command-line argument, whether to pre-install, install, uninstall or launch an application, then
 * carries that out in one worker call. The constructor finds the entry assembly's folder and turns
 * the argument into _CxUIULibTask and the start-app fields. It also records whether the native DLL
 * file is present and whether the installed flag is set, and reads one UI flag from an INI file
 * beside the executable. WorkerMethod reads those fields and runs the matching native calls
 * through the Call* wrappers, which turn exceptions into return codes. It builds _message from the
 * outcome and hands it to any OnWorkerComplete subscribers, so handlers must be attached before
 * WorkerMethod runs.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using System.Diagnostics;

using Microsoft.Win32;

namespace CxUIULibrary
{
    public class CxUIULib
    {
        /// <summary>
        /// The folder of the entry assembly; every native call receives it, and the INI file and
        /// start-app paths are built from it.
        /// </summary>
        public string _InstalledPath = "";
        public string _CxUIULibINI = "";
        public string _StartAppExe = "";
        public string _StartAppArg = "";

        /// <summary>
        /// With no argument, or one that matches none of the switches, the task stays install.
        /// </summary>
        public uint _CxUIULibTask = CXUIULIB_TASK_INSTALL;

        public CxUIULib()
        {
            try
            {
                // If anything in the constructor throws, the catch at the end stops the remaining
                // steps, so later fields keep their defaults.
                _InstalledPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                _CxUIULibINI = _InstalledPath + "\\CxUIULib.ini";

                // This uses the same constant as the DllImport attributes, so the presence check
                // and the native calls look for the same file name.
                _isCxUIULibFileExist = File.Exists(_InstalledPath + "\\" + _CxUIULibFile);

                string[] args = System.Environment.GetCommandLineArgs();
                // Only args[1] is examined; args[0] is the program path and any further arguments
                // are ignored.
                if ( args != null && args.Length > 1 )
                {
                    string _argv1 = args[1];

                    if ( _argv1.ToUpper().Equals("/D") || _argv1.ToUpper().Equals("-D"))
                    {
                        _CxUIULibTask = CXUIULIB_TASK_UNINSTALL;
                    }

                    if ( _argv1.ToUpper().Equals("/UWP") || _argv1.ToUpper().Equals("-UWP"))
                    {
                        _CxUIULibTask = CXUIULIB_TASK_PREINSTALL;
                    }

                    // This is a substring match, so any first argument that contains the switch
                    // selects start-app, for example "-startapp=tool.exe".
                    if ( (_argv1.ToUpper().IndexOf("/STARTAPP") != -1) || (_argv1.ToUpper().IndexOf("-STARTAPP") != -1) )
                    {
                        // Only the text after the first '=' is kept: "/STARTAPP=a=b" yields "a".
                        string[] o = _argv1.Split('=');

                        string p = o[1].Trim();
                        if (!String.IsNullOrEmpty (p))
                        {
                            string _exe = p;
                            string _arg = "";

                            // Only the first two comma pieces are used: "a.exe, -x, -y" gives exe
                            // "a.exe" and argument "-x", and "-y" is dropped.
                            if ( p.IndexOf(",") != -1 )
                            {
                                string[] q = p.Split(',');
                                _exe = q[0].Trim();
                                _arg = q[1].Trim();
                            }

                            // The value "SA3" (any case) maps to a fixed executable under the SA3
                            // subfolder; any other value is taken relative to the installed
                            // folder, so "/STARTAPP=tool.exe" becomes _InstalledPath + "\tool.exe"
                            // with an empty argument.
                            if (_exe.ToUpper().Equals("SA3"))
                            {
                                _StartAppExe = _InstalledPath + "\\SA3\\SmartAudio3.exe";
                            }
                            else
                            {
                                _StartAppExe = _InstalledPath + "\\" + _exe;
                            }

                            _StartAppArg = _arg;

                            _CxUIULibTask = CXUIULIB_TASK_STARTAPP;
                        }
                    }
                }

                // This must run after _InstalledPath is set, because the native call receives it.
                // It yields RETURN_CODE_SUCCESS only when the service is running and the native check
                // returns it.
                _isInstalledFlagFileExist = CallVerifyInstalledRegFlagExist() == RETURN_CODE_SUCCESS;

                // If the INI file is missing, ReadAllLines throws and _DisableCxUIUExeUI stays 0;
                // this is the last step, so nothing else is skipped.
                string[] lines = System.IO.File.ReadAllLines(_CxUIULibINI);

                foreach ( string line in lines)
                {
                    if ( line.StartsWith("DisableCxUIUExeUI", StringComparison.CurrentCultureIgnoreCase) && line[0] != ';' )
                    {
                        string[] l = line.Split('=');
                        // The value is a bit mask of the DISABLE_CXUIUEXE_UI_* constants:
                        // "DisableCxUIUExeUI=3" sets both 0x1 and 0x2, and only the first matching
                        // line counts.
                        _DisableCxUIUExeUI = Convert.ToUInt32(l[1]);
                        break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #region private static consts
        private const string _ServiceName = "CxUIUSvc";
        /// <summary>
        /// Must stay a const, because the DllImport attributes need a compile-time value.
        /// </summary>
        private const string _CxUIULibFile = "CxUIULib32.dll";
        #endregion

        #region windows image return code
        private const uint RETURN_CODE_SUCCESS = 1;
        private const uint RETURN_CODE_SUCCESS_ALREADY_INSTALLED = 2;
        private const uint RETURN_CODE_ERROR = 3;
        private const uint RETURN_CODE_ERROR_SERVICE_NOT_RUNNING = 4;
        private const uint RETURN_CODE_ERROR_HW_NOT_SUPPORTED = 5;
        private const uint RETURN_CODE_ERROR_PREINSTALL = 6;
        #endregion

        #region CxUIUSvc Install/StartApp Flags
        private const uint STARTAPP_FLAGS_NONE = 0x00000000;
        private const uint STARTAPP_FLAGS_START_AFTER_INSTALLATION_COMPLETED = 0x00000001;
        #endregion

        /// <summary>
        /// Returned by the Call* wrappers when the native call throws, for example when the DLL or
        /// an entry point cannot be loaded.
        /// </summary>
        private const uint RETURN_CODE_ERROR_DLLEXPORT_FAIL = 11;

        private const uint CXUIULIB_TASK_PREINSTALL = 1;
        private const uint CXUIULIB_TASK_INSTALL = 2;
        private const uint CXUIULIB_TASK_UNINSTALL = 3;
        private const uint CXUIULIB_TASK_STARTAPP = 4;

        /// <summary>
        /// Bits tested against _DisableCxUIUExeUI.
        /// </summary>
        public const uint DISABLE_CXUIUEXE_UI_PROGRESSBAR = 0x00000001;
        public const uint DISABLE_CXUIUEXE_UI_ERRORBOX = 0x00000002;

        #region native methods
        [DllImport(_CxUIULibFile, EntryPoint = "CxPreInstall")]
        private static extern uint CxPreInstall(string InstalledPath);

        [DllImport(_CxUIULibFile, EntryPoint = "CxInstall")]
        private static extern uint CxInstall(string InstalledPath);

        [DllImport(_CxUIULibFile, EntryPoint = "CxUninstall")]
        private static extern uint CxUninstall(string InstalledPath);

        [DllImport(_CxUIULibFile, EntryPoint = "GetDeviceID")]
        private static extern uint GetDeviceID(ref string ssid);

        /// <summary>
        /// Passing ref to the first array element hands the native side a pointer to the whole
        /// buffer, and bufSize returns the number of bytes written.
        /// </summary>
        [DllImport(_CxUIULibFile, EntryPoint = "GetSupportedSSIDs")]
        private static extern uint GetSupportedSSIDs(string InstalledPath, ref byte SupportedSSIDs, ref int bufSize);

        [DllImport(_CxUIULibFile, EntryPoint = "VerifyDevicePresent")]
        private static extern uint VerifyDevicePresent(string InstalledPath);

        [DllImport(_CxUIULibFile, EntryPoint = "VerifyInstalledRegFlagExist")]
        private static extern uint VerifyInstalledRegFlagExist(string InstalledPath);

        [DllImport(_CxUIULibFile, EntryPoint = "CxStartApps")]
        private static extern uint CxStartApps(string InstalledPath, uint StartAppFlags);

        /// <summary>
        /// This pair is used together in DoCmdLineStartApp; the pointer filled by the disable call
        /// must be passed back unchanged to the revert call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

        [DllImport("msvcrt.dll", EntryPoint = "memset", CallingConvention = CallingConvention.Cdecl, SetLastError = false)]
        public static extern IntPtr MemSet(IntPtr dest, int c, int count);

        #endregion

        #region status member
        public bool _isCxUIULibFileExist;
        /// <summary>
        /// True only when the service was running at construction and the native flag check
        /// returned success; the value is not refreshed later.
        /// </summary>
        public bool _isInstalledFlagFileExist;

        public string _SupportedSSIDs;

        /// <summary>
        /// Zero unless the INI file sets it.
        /// </summary>
        public uint _DisableCxUIUExeUI;

        /// <summary>
        /// Stays null after a successful WorkerMethod, which also skips the delay before the
        /// callback.
        /// </summary>
        public string _message;
        #endregion

        #region helper methods
        private static bool IsCxUIUSvcRunning()
        {
            try
            {
                // If the service does not exist, reading Status throws and the catch reports it as
                // not running.
                using (ServiceController sc = new ServiceController())
                {
                    sc.ServiceName = _ServiceName;

                    return sc.Status == ServiceControllerStatus.Running;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region async delegate methods
        /// <summary>
        /// Backing field for OnWorkerComplete; WorkerMethod invokes it directly.
        /// </summary>
        private OnWorkerMethodCompleteDelegate _WorkerComplete;

        public event OnWorkerMethodCompleteDelegate OnWorkerComplete
        {
            add { _WorkerComplete += value; }
            // Removing a handler when none are attached is a no-op.
            remove {  if ( _WorkerComplete != null) { _WorkerComplete -= value; } }
        }

        public delegate void OnWorkerMethodCompleteDelegate(string message);
        #endregion


        #region public methods
        public uint CallCxPreInstall()
        {
            uint ret = RETURN_CODE_ERROR_DLLEXPORT_FAIL;

            try
            {
                ret = CxPreInstall(_InstalledPath);
            }
            catch (Exception)
            {
                return RETURN_CODE_ERROR_DLLEXPORT_FAIL;
            }

            return ret;
        }

        public uint CallCxInstall()
        {
            uint ret = RETURN_CODE_ERROR_DLLEXPORT_FAIL;

            try
            {
                ret = CxInstall(_InstalledPath);
            }
            catch (Exception)
            {
                return RETURN_CODE_ERROR_DLLEXPORT_FAIL;
            }

            return ret;
        }

        public uint CallCxUninstall()
        {
            uint ret = RETURN_CODE_ERROR_DLLEXPORT_FAIL;
            try
            {
                ret = CxUninstall(_InstalledPath);
            }
            catch (Exception)
            {
                return RETURN_CODE_ERROR_DLLEXPORT_FAIL;
            }

            return ret;
        }

        /// <summary>
        /// The buffer is pinned only while it is cleared. The native side reports its text length
        /// through bufSize, and those bytes are decoded as ASCII. If it writes nothing, the result
        /// is an empty string.
        /// </summary>
        public uint CallGetSupportedSSIDs()
        {
            uint ret = RETURN_CODE_ERROR_DLLEXPORT_FAIL;

            try
            {
                byte[] SupportedSSIDs = new byte[10000];

                GCHandle pinned = GCHandle.Alloc(SupportedSSIDs, GCHandleType.Pinned);
                MemSet(pinned.AddrOfPinnedObject(), 0, SupportedSSIDs.Length);
                pinned.Free();

                Int32 bufSize = 0;

                ret = GetSupportedSSIDs(_InstalledPath, ref SupportedSSIDs[0], ref bufSize);
                // If bufSize comes back larger than 10000, GetString throws and the catch returns
                // RETURN_CODE_ERROR_DLLEXPORT_FAIL with _SupportedSSIDs unchanged.
                _SupportedSSIDs = Encoding.ASCII.GetString(SupportedSSIDs, 0, bufSize);
            }
            catch (Exception)
            {
                return RETURN_CODE_ERROR_DLLEXPORT_FAIL;
            }

            return ret;
        }

        public uint CallVerifyDevicePresent()
        {
            // Any result other than success, including an exception, becomes
            // RETURN_CODE_ERROR_HW_NOT_SUPPORTED, so callers see only two outcomes.
            uint ret = RETURN_CODE_SUCCESS;
            try
            {
                if (VerifyDevicePresent(_InstalledPath) != RETURN_CODE_SUCCESS)
                {
                    ret = RETURN_CODE_ERROR_HW_NOT_SUPPORTED;
                }
            }
            catch (Exception)
            {
                return RETURN_CODE_ERROR_HW_NOT_SUPPORTED;
            }

            return ret;
        }

        public uint CallVerifyInstalledRegFlagExist()
        {
            // Stays RETURN_CODE_ERROR when the service is not running, so the native check runs
            // only against a live service.
            uint ret = RETURN_CODE_ERROR;
            try
            {
                if (IsCxUIUSvcRunning() == true)
                {
                    ret = VerifyInstalledRegFlagExist(_InstalledPath);
                }
            }
            catch (Exception)
            {
                return RETURN_CODE_ERROR;
            }

            return ret;
        }

        public uint CallCxStartApps(string InstalledPath, uint StartAppFlags)
        {
            uint ret = RETURN_CODE_ERROR_DLLEXPORT_FAIL;

            try
            {
                // The native call receives _InstalledPath, not the InstalledPath argument.
                ret = CxStartApps(_InstalledPath, StartAppFlags);
            }
            catch (Exception )
            {
                return RETURN_CODE_ERROR_DLLEXPORT_FAIL;
            }

            return ret;
        }

        public uint DoStartApp()
        {
            uint ret = RETURN_CODE_ERROR;

            // A start-app task launches the executable from the command line; any other task asks
            // the native library to start apps, which happens only while the service runs and
            // otherwise returns RETURN_CODE_ERROR.
            if (CXUIULIB_TASK_STARTAPP == _CxUIULibTask)
            {
                ret = DoCmdLineStartApp();
            }
            else
            {
                try
                {
                    if (IsCxUIUSvcRunning() == true)
                    {
                        ret = CxStartApps(_InstalledPath, STARTAPP_FLAGS_NONE);
                    }
                }
                catch (Exception)
                {
                    return RETURN_CODE_ERROR;
                }
            }

            return ret;
        }

        /// <summary>
        /// Redirection is turned off so that a 32-bit process starting a file under the system
        /// folder gets the native path, and turned back on even if Process.Start throws; the result
        /// then stays RETURN_CODE_ERROR.
        /// </summary>
        public uint DoCmdLineStartApp()
        {
            uint ret = RETURN_CODE_ERROR;

            try
            {
                // A missing file leaves the result at RETURN_CODE_ERROR without touching
                // redirection.
                if (File.Exists(_StartAppExe))
                {
                    IntPtr ptr = IntPtr.Zero;
                    Wow64DisableWow64FsRedirection(ref ptr);

                    try
                    {
                        if (Process.Start(_StartAppExe, _StartAppArg) != null)
                        {
                            ret = RETURN_CODE_SUCCESS;
                        }
                    }
                    finally
                    {
                        Wow64RevertWow64FsRedirection(ptr);
                    }
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public bool IsUWPInstallingBackground()
        {
            bool ret = false;

            try
            {
                Object val = null;

                /* For Process is 32BIT */
                RegistryKey rk_p = Registry.LocalMachine.OpenSubKey(@"Software\CxUIUSvc", false);
                // The default view is read first; a 32-bit process sees the WOW64 view here.
                if (rk_p != null)
                {
                    val = rk_p.GetValue("SvcState");
                    rk_p.Close();

                    // Convert.ToInt32(null) is 0, so a missing value counts as false; a
                    // non-numeric value throws and the catch returns what has been found so far.
                    if ( Convert.ToInt32(val) == 2 )
                    {
                        ret = true;
                    }
                }

                // The explicit 64-bit view is checked next, and a match in either view makes the
                // result true.
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                /* For Process is 64BIT or ARM64 */
                RegistryKey rk_p64 = localKey.OpenSubKey(@"SOFTWARE\CxUIUSvc");
                // Closing the base key does not close the subkey already opened from it.
                localKey.Close();
                if (rk_p64 != null)
                {
                    val = rk_p64.GetValue("SvcState");
                    rk_p64.Close();

                    if (Convert.ToInt32(val) == 2)
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public void WorkerMethod()
        {
            // Default code, kept when a branch fails without setting its own, for example when
            // pre-install returns RETURN_CODE_ERROR.
            string _hexCode = "0x0010";
            uint _ret = RETURN_CODE_ERROR;

            try
            {
                // Without the DLL file no native call is attempted and the code becomes "0x0020".
                if (_isCxUIULibFileExist == true)
                {
                    if (_CxUIULibTask == CXUIULIB_TASK_PREINSTALL)
                    {
                        _ret = CallCxPreInstall();
                    }
                    else if (_CxUIULibTask == CXUIULIB_TASK_STARTAPP )
                    {
                        _ret = DoCmdLineStartApp();

                        if (_ret != RETURN_CODE_SUCCESS)
                        {
                            _hexCode = "0x0017";
                        }
                    }
                    else if ((_isInstalledFlagFileExist == true) && (_CxUIULibTask == CXUIULIB_TASK_INSTALL))
                    {
                        _ret = DoStartApp();
                        if (_ret != RETURN_CODE_SUCCESS)
                        {
                            _ret = RETURN_CODE_SUCCESS;
                        }
                    }
                    else if (_CxUIULibTask == CXUIULIB_TASK_UNINSTALL)
                    {
                        _ret = CallCxUninstall();

                        if (_ret != RETURN_CODE_SUCCESS)
                        {
                            _hexCode = "0x0013";
                        }
                    }
                    else if (CallVerifyDevicePresent() != RETURN_CODE_SUCCESS)
                    {
                        _ret = RETURN_CODE_ERROR_HW_NOT_SUPPORTED;
                        _hexCode = "0x0014";
                    }
                    else if (IsCxUIUSvcRunning() == false)
                    {
                        _ret = RETURN_CODE_ERROR_SERVICE_NOT_RUNNING;
                        _hexCode = "0x0012";
                    }
                    else if ((_ret = CallCxInstall()) == RETURN_CODE_SUCCESS)
                    {
                        bool bSA3Running = false;

                        // GetProcessesByName expects the name without ".exe".
                        Process[] processes = Process.GetProcessesByName("SmartAudio3");
                        if (processes.Length != 0)
                        {
                            // Whether  SmartAudio3.exe is already running
                            bSA3Running = true;
                        }

                        // Whether the process was already running is captured before the first
                        // start request; when it was not running, start apps is requested a second
                        // time.
                        if ((_ret = CallCxStartApps(_InstalledPath, STARTAPP_FLAGS_NONE)) == RETURN_CODE_SUCCESS)
                        {
                            if (bSA3Running == false)
                            {
                                CallCxStartApps(_InstalledPath, STARTAPP_FLAGS_NONE);
                            }
                        }
                        else
                        {
                            _hexCode = "0x0018";
                        }
                    }
                    else
                    {
                        _hexCode = "0x0015";
                    }

                    // An exception from any native wrapper overrides the branch code, so a missing
                    // entry point gives "0x0016" whichever branch ran.
                    if (_ret == RETURN_CODE_ERROR_DLLEXPORT_FAIL)
                    {
                        _hexCode = "0x0016";
                    }
                }
                else
                {
                    _hexCode = "0x0020";
                }
                
                // The pre-install error gets a fixed text; any other failure gets the bracketed
                // code and also refreshes _SupportedSSIDs.
                if (_ret == RETURN_CODE_ERROR_PREINSTALL)
                {
                    _message = "Failed to convert current package to UWP package" ;
                }
                else if ( _ret != RETURN_CODE_SUCCESS )
                {
                    _message =  "(" + _hexCode + ")";

                    CallGetSupportedSSIDs();
                }
            }
            catch (Exception)
            {
                // An unexpected exception still ends in the callback below, with this fixed code.
                _message = "(0xFFFF)";
            }

            if (_WorkerComplete != null)
            {
                if (_message != null)
                {
                    // A one-second pause precedes the callback only when there is a message to
                    // report.
                    Thread.Sleep(1000);
                }

                _WorkerComplete(_message);
            }
        }
        #endregion
    }
}
