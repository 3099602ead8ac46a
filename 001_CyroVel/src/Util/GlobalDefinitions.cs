/*
 * Collects the registry key paths, value names and numeric codes that the rest of the program
 * shares. Each key path is built from one private company-name constant, so every subkey sits
 * under Software\Callario. For example, AppSyncKey yields Software\Callario\Sync. The properties
 * return paths relative to a hive, and the caller picks the hive, as Program does with
 * LocalMachine.
 */
namespace CyroVel.Util
{
    public class GlobalDefinitions
    {
        private const string _companyName = @"Callario";
        public static string CallarioKey
        {
            get { return @"Software\" + _companyName; }
        }
        public static string AppSyncKey
        {
            get { return CallarioKey+@"\Sync"; }
        }
        public static string SA3Key
        {
            get { return CallarioKey + @"\SA3"; }
        }
        /// <summary>
        /// The subkey is SAII rather than SA2, so this returns Software\Callario\SAII.
        /// </summary>
        public static string SA2Key
        {
            get { return CallarioKey + @"\SAII"; }
        }
        public static string JackSenseKey
        {
            // The subkey is named MicTray, so this returns Software\Callario\MicTray, and
            // JackSense is the value name to use under it.
            get { return CallarioKey + @"\MicTray"; }
        }
        public static string JackSenseRegValue
        {
            get { return @"JackSense"; }
        }
        /// <summary>
        /// Deliberately the same key as CallarioKey; CallApps sits at the company root rather than a
        /// subkey.
        /// </summary>
        public static string CallAppsKey
        {
            get { return CallarioKey; }
        }
        public static string CallAppsRegValue
        {
            get { return @"CallApps"; }
        }
        public static string NgenRegValue
        {
            get { return @"Ngen"; }
        }
        public static string WakeUpAppsAfterInstallRebootRegValue
        {
            get { return @"WakeUpAppsAfterInstallReboot"; }
        }
        /// <summary>
        /// This returns the value name UwpPath, not a folder path itself.
        /// </summary>
        public static string UwpAppFolderPath
        {
            get { return @"UwpPath"; }
        }
        public static string UwpLaunchCmd
        {
            get { return @"UwpLaunchCmd"; }
        }
        /// <summary>
        /// These are const, unlike the properties above, so their strings are compiled into every
        /// caller and a change here needs those callers rebuilt.
        /// </summary>
        public const string SyncMgmtFlowValue = @"Mgmt-Flow";
        public const string SyncMgmtSA3Value = @"Mgmt-SmartAudio";
        public const string SyncMgmtCpValue = @"Mgmt-CpAccess";
        public const string SyncMgmtRdValue = @"Mgmt-RestoreDefaults";
        public const string SyncMgmtSmValue = @"Mgmt-SoundMode";
        public const string SyncMgmtMmValue = @"Mgmt-MicMode";
        public const string SyncMgmtInrValue = @"Mgmt-Ibnr";
        public const string SyncModeValue = @"ModeStatus";
        public const string SyncSspValue = @"SspStatus";
        public const string SyncIbnrValue = @"IbnrStatus";
        public const string SyncMicValue = @"MicStatus";
        public const string SyncCpValue = @"ControlPanelStatus";
        /// <summary>
        /// NoChange is set to 9, so the named values are 0, 1 and 9, and a stored 2 matches no
        /// member.
        /// </summary>
        public enum MgmtValues
        {
            Disabled,
            Enabled,
            NoChange = 9
        };
        /// <summary>
        /// The members take implicit values 0 through 5 in declaration order, so inserting or
        /// reordering members changes their numbers.
        /// </summary>
        public enum SspValues
        {
            Bypass,                 // SSP not active  kBypass
            OnlyMyVoice,            // reference channel, ie don't hear others only my own voice   kOnlyMyVoice
            Conference,             // 1:1 or N:N conferences  kConference
            ASR,                    // direct mic verbal commands, ie google, alexa, amazon etc
            MultiAngle,             // kMultiAngle
            VoiceRecog             // Active Voice Recognition
        };
        /// <summary>
        /// Bypass is 0 and Game is 4, in declaration order.
        /// </summary>
        public enum OutputModeValues
        {
            Bypass,
            Music,
            Voice,
            Movie,
            Game
        };
        /// <summary>
        /// AlwaysOff is 0 and AlwaysOn is 1.
        /// </summary>
        public enum IbnrValues
        {
            AlwaysOff,
            AlwaysOn
        }
    }
}
