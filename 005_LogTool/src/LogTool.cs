/*
 * Appends debug messages to a fixed log file and creates its folder if it is missing. Each entry
 * is a millisecond timestamp, four spaces, the message, and a bracketed tag naming the calling
 * file, class, method and line, read from the stack.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;

namespace LogTool
{
    public class LogTool
    {
        /// <summary>
        /// Shared by every call, so only one thread at a time builds and appends an entry.
        /// </summary>
        public static object objLock = new object();

        public static void LOGGER_DEBUG(string msg)
        {
            try
            {
                lock (objLock)
                {
                    string path = "D:\\UWPLog";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    string logPath = path + "\\uwp.log";


                    // Skipping one frame makes frame 0 the caller; its file name and line come
                    // only when debug symbols are available.
                    StackTrace st = new StackTrace(1, true);
                    string filename = st.GetFrame(0).GetFileName();
                    string linenum = st.GetFrame(0).GetFileLineNumber().ToString();

                    // With no skip count, frame 0 is this method, so frame 1 is the caller.
                    StackTrace stack = new StackTrace();
                    //获取调用方的类名和方法名
                    MethodBase method = stack.GetFrame(1).GetMethod();
                    string methodName = method.Name;
                    string className = method.ReflectedType.Name;

                    // For example, a message "start" becomes "start[file.Class.Method.42]".
                    msg = msg + "[" + filename + "." + className + "." + methodName + "." + linenum + "]";

                    using (TextWriter tw = TextWriter.Synchronized(File.AppendText(logPath)))
                    {
                        tw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff") + "    " + msg);
                        tw.Flush();
                        tw.Close();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
