/*
 * Shows Windows toast notifications on request from other processes. A hidden form receives
 * WM_COPYDATA messages and decodes each payload as UTF-16 text; when the text contains
 * App.AppName, it hands the text to a new thread. That thread splits the text on "##", switches
 * the UI language through SetLocale, picks a caption and message, and calls ShowNotification.
 * SetLocale relies on OverrideResourceManager to replace the shared resource manager with one
 * loaded from a DLL under the Languages folder. _toastMutex serialises this work, because the
 * current locale, the global resource strings and the toast list are shared between threads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

namespace TellaVo.Core
{
    /// <summary>
    /// Customized hidden window to receive window message request notification display on toast.
    /// </summary>
    internal class SessionNotificationClient : Form
    {
        /// <summary>
        /// Toast object list.
        /// </summary>
        List<ToastNotification> _listToast = new List<ToastNotification>();

        /// <summary>
        /// Toast mutex object.
        /// </summary>
        private object _toastMutex = new object();

        /// <summary>
        /// Separator.
        /// </summary>
        string[] _separators = new string[] { "##" };

        /// <summary>
        /// App ID or App Name
        /// </summary>
        private string _appID = string.Empty;

        /// <summary>
        /// Current locale.
        /// </summary>
        private string _currentLocale = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SessionNotificationClient(string appID)
        {
            // Every notifier is created with this ID first; when that throws, ShowNotification
            // falls back to the default notifier.
            _appID = appID;

            Text = App.AppName;
            Opacity = 0;
            ShowInTaskbar = false;

            // Show() makes the form create its window handle so it can receive messages at all;
            // with zero opacity and no taskbar entry, nothing appears before Visible is cleared.
            Show();
            Visible = false;
        }

        /// <summary>
        /// Overrides WndProc() method to process windows message.
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Win32Helper.WM_COPYDATA)
            {
                try
                {
                    // Marshals data from an unmanaged block of memory to a string.
                    COPYDATASTRUCT cds = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                    // cbData is a byte count and Encoding.Unicode reads two bytes per character,
                    // so a 14-byte payload yields a 7-character string.
                    byte[] bMessage = new byte[cds.cbData];
                    Marshal.Copy(cds.lpData, bMessage, 0, cds.cbData);
                    string msg = Encoding.Unicode.GetString(bMessage, 0, cds.cbData);
                    // Payloads without App.AppName are ignored. The toast work runs on its own
                    // thread so that WndProc returns without waiting for the resource switch, the
                    // notifier calls or the 500 ms pause in ShowNotification.
                    if (msg.Contains(App.AppName))
                    {
                        // Shows the notification on a separate thread.
                        Thread toastThread = new Thread(() =>
                        {
                            // One toast at a time: the locale and the resource strings are shared.
                            lock (_toastMutex)
                            {
                                // The payload needs at least seven "##"-separated fields, indices
                                // 0 to 6, and fields 0 and 1 are not read; StringSplitOptions.None
                                // keeps empty fields so positions never shift. Example:
                                // "a##b##Title##Body##2##fr-FR##true" gives caption "Title",
                                // message "Body", locale "fr-FR" and the default icon.
                                string[] Messages = msg.Split(_separators, StringSplitOptions.None);

                                string strCaption = string.Empty;
                                string strMessage = string.Empty;
                                bool IsUseDefaultIcon = false;

                                // The locale is applied before any resource string is read, so the
                                // plugged and unplugged texts below come out in that language.
                                SetLocale(Messages[5]);

                                // Field 4 picks the text: "1" and "0" use the localized device
                                // plugged and unplugged messages, and any other value uses fields
                                // 2 and 3 as given.
                                if (string.Compare(Messages[4], "1", true) == 0)
                                {
                                    strCaption = SmartAudio.Localization.Properties.Resources.SA_HDR_Information;
                                    strMessage = SmartAudio.Localization.Properties.Resources.SA_MSG_DevicePlugged;
                                }
                                else if (string.Compare(Messages[4], "0", true) == 0)
                                {
                                    strCaption = SmartAudio.Localization.Properties.Resources.SA_HDR_Information;
                                    strMessage = SmartAudio.Localization.Properties.Resources.SA_MSG_DeviceUnplugged;
                                }
                                else
                                {
                                    strCaption = Messages[2];
                                    strMessage = Messages[3];
                                }

                                // The comparison ignores case, so "TRUE" also selects the default
                                // icon; any other value keeps the information image.
                                if (string.Compare(Messages[6], "true", true) == 0)
                                {
                                    IsUseDefaultIcon = true;
                                }

                                // ShowNotification takes _toastMutex again; the lock is re-entrant
                                // for the thread that already holds it, so this nested call does
                                // not block.
                                ShowNotification(strCaption, strMessage, IsUseDefaultIcon);

                                if (TraceDebugLog.Singleton.logStatus != App.logStatus)
                                {
                                    TraceDebugLog.Singleton.SetLogStatus(App.logStatus);
                                }
                            }
                        });
                        toastThread.Start();
                    }
                }
                catch (Exception ex)
                {
                    TraceDebugLog.Singleton.Write(Core.Severity.FATALERROR, "SessionNotificationClient::WndProc Exception Message: " + ex.Message);
                }
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Displays a single notification.
        /// </summary>
        /// <param name="caption">notification title.</param>
        /// <param name="message">The message presented in a Toast Balloon.</param>
        /// <param name="isUseDefaultIcon">True for using default icon, false otherwise.</param>
        /// <returns>true if a notification is displayed successfully, false otherwise.</returns>
        public bool ShowNotification(string caption = "", string message = "", bool isUseDefaultIcon = false)
        {
            // This stays false unless one of the two notifier Show calls completes without an
            // exception.
            bool result = false;

            // Locks the following operation.
            lock (_toastMutex)
            {
                try
                {
                    // Clears all toast before creating new one.
                    if (_listToast.Count != 0)
                    {
                        // Each earlier toast is hidden with the app-ID notifier, or with the
                        // default notifier if that throws. If the fallback throws as well, the
                        // outer catch ends the call with false and leaves the list as it was.
                        foreach (var t in _listToast)
                        {
                            try
                            {
                                ToastNotificationManager.CreateToastNotifier(_appID).Hide(t);
                            }
                            catch (Exception)
                            {
                                ToastNotificationManager.CreateToastNotifier().Hide(t);
                            }
                        }

                        // Clears all toast.
                        _listToast.Clear();
                        // The pause happens only when earlier toasts were hidden, and it is taken
                        // while holding _toastMutex, so other toast requests wait as well.
                        Thread.Sleep(500);
                    }

                    // Initializes structure XML to display.
                    XmlDocument toastXml = new XmlDocument();

                    // The image path points into the assembly's folder: the PNG by default, or the
                    // icon file when isUseDefaultIcon is true.
                    string defaultIconFile = @"BalloonInformation.png";
                    if (isUseDefaultIcon)
                    {
                        defaultIconFile = @"SADefaultIcon.ico";
                    }

                    // SecurityElement.Escape turns characters such as &, < and quotes into XML
                    // entities, so a caption like "A & B" becomes "A &amp; B" and cannot break the
                    // toast XML; the image path is escaped the same way.
                    toastXml.LoadXml(string.Format("<toast><visual><binding template='ToastImageAndText04'><image id='1' src='{0}'/><text id='1'>{1}</text><text id='2'>{2}</text></binding></visual></toast>",
                                                    SecurityElement.Escape(string.Format(@"{0}\{1}", Path.GetDirectoryName(this.GetType().Assembly.Location), defaultIconFile)),
                                                    SecurityElement.Escape(caption), SecurityElement.Escape(message)));

                    // Creates Toast.
                    ToastNotification toast = new ToastNotification(toastXml);
                    try
                    {
                        // If both notifiers throw, the outer catch logs the error and the toast is
                        // never added to the list.
                        ToastNotificationManager.CreateToastNotifier(_appID).Show(toast);
                    }
                    catch (Exception)
                    {
                        ToastNotificationManager.CreateToastNotifier().Show(toast);
                    }

                    // Because the list is cleared before each new toast, it holds at most one
                    // toast after a successful call.
                    _listToast.Add(toast);
                    result = true;

                    TraceDebugLog.Singleton.Write(Core.Severity.INFORMATION, "appID = " + _appID +
                                                                               ", caption = " + caption +
                                                                               ", message = " + message);
                }
                catch (Exception ex)
                {
                    TraceDebugLog.Singleton.Write(Core.Severity.FATALERROR, "SessionNotificationClient::ShowNotification Exception Message: " + ex.Message);
                }
            }

            return result;
        }

        /// <summary>
        /// Given a language name, this function gets the culture 
        /// object that can be used by the UI to load appropriate resources.
        /// </summary>
        /// <param name="language"></param>
        public void SetLocale(string language)
        {
            // The work is skipped only when language equals _currentLocale, which stores the name
            // that was actually applied: the mapped name here, or the remapped one in the
            // fallback.
            if (_currentLocale != language)
            {
                // Gets the mapped locale of given language.
                string localeName = LocalizationManager.GetMappedName(language);
                try
                {
                    // Open the language and overrides resource strings.
                    _currentLocale = localeName;
                    // CultureInfo throws an ArgumentException, or CultureNotFoundException which
                    // derives from it, for a name it does not recognise; that sends control to the
                    // fallback below.
                    CultureInfo cultureInfo = new CultureInfo(localeName);
                    Properties.Resources.Culture = cultureInfo;
                    OverrideResourceManager(localeName, localeName);
                    // This must come after OverrideResourceManager, which resets this Culture to
                    // null when it installs a new resource manager.
                    SmartAudio.Localization.Properties.Resources.Culture = cultureInfo;
                }
                catch (ArgumentException)
                {
                    // Gets the error message for this unsupported language.
                    string errMessage = string.Format(SmartAudio.Localization.Properties.Resources.SA_LocalizationError, localeName);
                    try
                    {
                        // Remaps the language.
                        string mappedLanguage = language;
                        // Only zh-SG, zh-HK and zh-MO are remapped, to zh-CN, zh-TW and zh-TW; any
                        // other name is retried unchanged, starting from the original argument
                        // rather than the mapped name.
                        switch (mappedLanguage)
                        {
                            case "zh-SG":
                                mappedLanguage = "zh-CN";
                                break;

                            case "zh-HK":
                            case "zh-MO":
                                mappedLanguage = "zh-TW";
                                break;
                        }

                        // Opens the language and overrides resource strings.
                        _currentLocale = mappedLanguage;
                        CultureInfo cultureInfo = new CultureInfo(mappedLanguage, true);
                        Properties.Resources.Culture = cultureInfo;

                        // Overrides the resource string in manager.
                        OverrideResourceManager(mappedLanguage, mappedLanguage);
                    }
                    catch (Exception)
                    {
                        // Gets the error message for this unsupported language.
                        errMessage = string.Format(SmartAudio.Localization.Properties.Resources.SA_LocalizationError, language);

                        // When the retry fails as well, the error names the original language and
                        // is only logged, not thrown.
                        TraceDebugLog.Singleton.Write(Core.Severity.FATALERROR, "LocalizationManager::SetLocale() Error: " + errMessage);
                    }
                }
            }
        }

        /// <summary>
        /// This method perform language DLL resources replacement.
        /// </summary>
        public void OverrideResourceManager(string language, string locale)
        {
            try
            {
                //Search for language folder inside same location where executing dll is located
                FileInfo assemblyFile = new FileInfo(this.GetType().Assembly.Location);
                string languageFilePath = assemblyFile.DirectoryName + @"\Languages" + @"\" + language + @"\" + LocalizationManager.LocaleDLLName;

                // The language file must stay inside the Languages folder.
                string languagesDirectory = Path.GetFullPath(assemblyFile.DirectoryName + @"\Languages") + @"\";
                // The path is resolved to a full path first, so a language such as "..\x" that
                // climbs out of Languages is rejected and logged. The trailing backslash stops a
                // sibling folder such as LanguagesOld from passing the prefix test, and case is
                // ignored as in Windows paths.
                if (!Path.GetFullPath(languageFilePath).StartsWith(languagesDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    TraceDebugLog.Singleton.Write(Core.Severity.FATALERROR, "LocalizationManager::OverrideResourceManager() Invalid language name (" + language + ")");
                    return;
                }

                if (File.Exists(languageFilePath))
                {
                    // Loads the assembly.
                    Assembly assembly = Assembly.LoadFile(languageFilePath);

                    // Reads resources from given assembly.
                    string className = string.Format("SmartAudio.Properties.Resources.{0}", locale);
                    // The base name is "SmartAudio.Properties.Resources." followed by locale; both
                    // callers pass the same value for language and locale, so the folder and the
                    // resource name always match.
                    ResourceManager newResourceManager = new ResourceManager(className, assembly);

                    // Overrides the current resources on memory with the new one.
                    SmartAudio.Localization.Properties.Resources.Culture = null;
                    // Culture is cleared before the new manager is installed, and SetLocale's main
                    // path sets it again afterwards. A missing file leaves the existing manager in
                    // place.
                    SmartAudio.Localization.Properties.Resources.ResourceManager = newResourceManager;
                }
                else
                {
                    TraceDebugLog.Singleton.Write(Core.Severity.FATALERROR, "LocalizationManager::OverrideResourceManager() Language file (" + languageFilePath + ") not found");
                }
            }
            catch (Exception ex)
            {
                TraceDebugLog.Singleton.Write(Core.Severity.FATALERROR, "LocalizationManager::OverrideResourceManager() Error while overriding resource manager: " + ex);
            }
        }
    }
}
