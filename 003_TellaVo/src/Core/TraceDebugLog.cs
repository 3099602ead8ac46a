/*
 * Provides a process-wide debug log that sends Trace output to a text file under the local
 * application data folder, plus Win32 interop for passing data to another window with WM_COPYDATA.
 * The shared TraceDebugLog instance builds its file listener and clears any old log when created.
 * SetLogStatus attaches or detaches that listener from the global Trace listeners, and Write sends
 * each message through Trace under a lock. The file only receives lines after SetLogStatus(Enable)
 * has been called.
 */
namespace TellaVo.Core
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Diagnostics;
    using System.Security.AccessControl;
    using System.Security.Principal;

    //-----------------------------------------------------------------------------------------------------------
    //
    //NAME : TraceDebugLog
    //
    //Description:
    //Handles logging for the application
    //
    //-----------------------------------------------------------------------------------------------------------    
    internal sealed class TraceDebugLog
    {
        /// <summary>
        /// Starts as Non, so file logging stays off until SetLogStatus is called.
        /// </summary>
        LogStatus _logstatus     = LogStatus.Non;
        
        /// <summary>
        /// Built by the static initializer, so the shared instance's path setup has run before
        /// Singleton first returns it.
        /// </summary>
        static TraceDebugLog _instance = new TraceDebugLog();

        TraceListener              _listener = null;
        string                     _file = string.Empty;
        string _appDataFolderPath = string.Empty;
        object                     _lockWrite = new object();
        
        //---------------------------------------------------------------
        // CONSTRUCTOR
        //---------------------------------------------------------------
        public TraceDebugLog()
        {
            // Any failure here is swallowed. _listener may then stay null, and SetLogStatus only
            // records the status.
            try
            {
                if (_listener == null)
                {
                    string localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    _appDataFolderPath = Path.Combine(localAppDataFolder, "Callario");
                    // Gives a path like <LocalAppData>\Callario\TellaVoDebugFile.txt.
                    _file = _appDataFolderPath + "\\TellaVoDebugFile.txt";
                    _listener = new DelimitedListTraceListener(_file);
                }
    
                // Removes the log of an earlier run so each session starts with an empty file.
                if (System.IO.File.Exists(_file))
                {
                    System.IO.File.Delete(_file);
                }
            }
            catch (Exception)
            {
            }
    
        }
    
        /// <summary>
        /// LogStatus represents debug log is enabled or not
        /// </summary>
        public LogStatus logStatus
        {
            get
            {
                return _logstatus;
            }
        }
        //---------------------------------------------------------------
        // FUNCTION: SetLogStatus
        //---------------------------------------------------------------
        public void SetLogStatus(LogStatus status)
        {
            _logstatus = status;
            // Without a listener the status is still recorded, so logStatus reports it even though
            // no file logging happens.
            if (_listener == null) return;
    
            switch (_logstatus)
            {
                case LogStatus.Enable:
                    // The Contains check keeps repeated Enable calls from registering the listener
                    // twice, which would duplicate every line.
                    if (!Trace.Listeners.Contains(_listener))
                    {
                        Trace.Listeners.Add(_listener);
                        // AutoFlush writes each line to disk immediately, so the file stays
                        // current if the process ends abruptly.
                        Trace.AutoFlush = true;
                    }
                    break;
                case LogStatus.Disable:
                    if (Trace.Listeners.Contains(_listener))
                    {
                        // Closing first releases the file handle so the deletion below can
                        // succeed. Non matches no case and changes nothing.
                        _listener.Close();
                        Trace.Listeners.Remove(_listener);
                        if (File.Exists(_file)) { File.Delete(_file); }
                    }
                    break;
            }
        }
    
        //---------------------------------------------------------------
        // FUNCTION: Write
        //---------------------------------------------------------------
        public void Write(Severity sever, string message)
        {
            // The lock stops the folder check and the write from interleaving between threads.
            lock (_lockWrite)
            {
                try
                {
                    // The listener cannot open its file in a missing folder.
                    if (!Directory.Exists(_appDataFolderPath))
                    {
                        Directory.CreateDirectory(_appDataFolderPath);
                    }
                    // Trace.WriteLine reaches every registered Trace listener, not only this file.
                    // The category is the enum name, so Severity.WARNING tags the line WARNING.
                    // Errors are swallowed, so logging never throws to callers.
                    Trace.WriteLine(message, sever.ToString());
                }
                catch (Exception)
                {
                }
            }
        }
    
        //---------------------------------------------------------------
        // FUNCTION: Singleton Instance
        //---------------------------------------------------------------
        public static TraceDebugLog Singleton
        {
            get
            {
                return _instance;
            }
        }
    }
    
    
    #region Enums
    //--------------------------------------------------
    // ENUM: LogStatus
    //--------------------------------------------------
    public enum LogStatus
    {
        Non,
        Enable,
        Disable
    }
    
    //--------------------------------------------------
    // ENUM: Severity
    //--------------------------------------------------
    public enum Severity
    {
        FATALERROR = 0,
        WARNING = 1,
        INFORMATION = 2,
        DEBUG = 3
    }
    #endregion
    
    //--------------------------------------------------------------------------------------------------
    // CLASS: Win32Helper
    //
    // This Class will have code required for performing necessary Win32 API call.
    //--------------------------------------------------------------------------------------------------
    class Win32Helper
    {
        /// <summary>
        /// Windows message id for handing a block of data, described by a COPYDATASTRUCT, to
        /// another window.
        /// </summary>
        public const int WM_COPYDATA = 0x004A;
    
        /// <summary>
        /// SetLastError lets callers read the Win32 error code through Marshal.GetLastWin32Error
        /// after a failed call.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SendMessage(IntPtr hWnd, Int32 Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);
        /// <summary>
        /// Returns IntPtr.Zero when no top-level window matches the class and title.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string strclassName, string strWindowName);
    }
    
    // Struct used to batch copy event data for user32.dll
    public struct COPYDATASTRUCT
    {
        /// <summary>
        /// The fields follow the Win32 COPYDATASTRUCT order: a caller-defined value, the byte
        /// count, then a pointer to the data. cbData must match the number of bytes at lpData.
        /// </summary>
        public IntPtr dwData;
        public int cbData;
        public IntPtr lpData;
    }
}
