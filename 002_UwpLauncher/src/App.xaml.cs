/*
 * Launches a packaged app from the command line or through a small window. A first argument
 * containing "/gui" opens the launcher window modally. Otherwise the first argument is the app
 * user model ID and the optional second one the launch arguments, and both are handed to the
 * shell's activation manager over COM. Errors go to the debug log, and the app shuts down after
 * either path.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace UwpLauncher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // With no arguments nothing is launched and the app just shuts down.
            if (e.Args.Length != 0)
            {
                try
                {
                    string applicationUserModelId = "";
                    string arguments = "";
                    // This uses Contains, not equality, so any first argument holding "/gui"
                    // selects window mode.
                    if (e.Args.Length >= 1 && e.Args[0].Contains("/gui"))
                    {
                        MainWindow = new MainWindow();
                        // ShowDialog blocks until the window closes, so Shutdown runs only
                        // afterwards.
                        MainWindow.ShowDialog();
                    }
                    else
                    {
                        //command line mode
                        applicationUserModelId = e.Args.Length >= 1 ? e.Args[0] : "";
                        // A missing second argument becomes a single space, not an empty string.
                        arguments = e.Args.Length >= 2 ? e.Args[1] : " ";
                        IApplicationActivationManager applicationActivationManager = new ApplicationActivationManager();
                        applicationActivationManager.ActivateApplication(applicationUserModelId, arguments, ActivateOptions.None, out var pid);
                    }
                }
                catch (Exception ex)
                {
                    string msg = "Message:" + ex.Message;
                    LogTool.LogTool.LOGGER_DEBUG(msg);
                }
            }
            base.OnStartup(e);
            Shutdown();
        }
    }

    public enum ActivateOptions
    {
        None = 0,

        DesignMode = 1,

        NoErrorUI = 2,

        NoSplashScreen = 4
    };

    /// <summary>
    /// The shell's activation interface, which ApplicationActivationManager implements.
    /// </summary>
    [ComImport, Guid("2e941141-7f97-4756-ba1d-9decde894a3d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IApplicationActivationManager
    {
        /// <summary>
        /// Keep this order, because for an IUnknown-based COM interface the declaration order maps
        /// onto the native vtable slots.
        /// </summary>
        IntPtr ActivateApplication([In] string appUserModelId, [In] string arguments, [In] ActivateOptions options, [Out] out uint processId);

        IntPtr ActivateForFile([In] string appUserModelId, [In] IntPtr itemArray, [In] string verb, [Out] out uint processId);

        IntPtr ActivateForProtocol([In] string appUserModelId, [In] IntPtr itemArray, [Out] out uint processId);
    }

    /// <summary>
    /// Creating this class with new instantiates the COM object registered under this CLSID.
    /// </summary>
    [ComImport, Guid("45BA127D-10A8-46EA-8AB7-56EA9078943C")]
    internal class ApplicationActivationManager : IApplicationActivationManager
    {
        public extern IntPtr ActivateApplication([In] string appUserModelId, [In] string arguments, [In] ActivateOptions options, [Out] out uint processId);
            
        public extern IntPtr ActivateForFile([In] string appUserModelId, [In] IntPtr itemArray, [In] string verb, [Out] out uint processId);

        public extern IntPtr ActivateForProtocol([In] string appUserModelId, [In] IntPtr itemArray, [Out] out uint processId);
    }
}
