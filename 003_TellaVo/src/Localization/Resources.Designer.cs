namespace SmartAudio.Localization.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   Its strings stand in Resources.resx beside it; a language DLL can replace the ResourceManager.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class, or the one set in its place.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SmartAudio.Localization.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
            set
            {
                resourceMan = value;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AreYouSureString { get { return ResourceManager.GetString("AreYouSureString", resourceCulture); } }
        internal static string AudioSoftwareVersion { get { return ResourceManager.GetString("AudioSoftwareVersion", resourceCulture); } }
        internal static string DisablealwaysString { get { return ResourceManager.GetString("DisablealwaysString", resourceCulture); } }
        internal static string DisableforthiscallString { get { return ResourceManager.GetString("DisableforthiscallString", resourceCulture); } }
        internal static string EnterPresetNameString { get { return ResourceManager.GetString("EnterPresetNameString", resourceCulture); } }
        internal static string GALMEREX_SSP_ASR_MODE { get { return ResourceManager.GetString("GALMEREX_SSP_ASR_MODE", resourceCulture); } }
        internal static string GALMEREX_SSP_ONLY_MY_VOICE { get { return ResourceManager.GetString("GALMEREX_SSP_ONLY_MY_VOICE", resourceCulture); } }
        internal static string GALMEREX_SSP_OPTIMIZE_MY_MICROPHONE_FOR { get { return ResourceManager.GetString("GALMEREX_SSP_OPTIMIZE_MY_MICROPHONE_FOR", resourceCulture); } }
        internal static string HpOptimized { get { return ResourceManager.GetString("HpOptimized", resourceCulture); } }
        internal static string InboundNoiseReductionString { get { return ResourceManager.GetString("InboundNoiseReductionString", resourceCulture); } }
        internal static string OptimizemymicrophoneforString { get { return ResourceManager.GetString("OptimizemymicrophoneforString", resourceCulture); } }
        internal static string OutboundNoiseReductionString { get { return ResourceManager.GetString("OutboundNoiseReductionString", resourceCulture); } }
        internal static string OutputPage { get { return ResourceManager.GetString("OutputPage", resourceCulture); } }
        internal static string SA_About { get { return ResourceManager.GetString("SA_About", resourceCulture); } }
        internal static string SA_AdvancedSettings { get { return ResourceManager.GetString("SA_AdvancedSettings", resourceCulture); } }
        internal static string SA_AudioSmartSpeakers { get { return ResourceManager.GetString("SA_AudioSmartSpeakers", resourceCulture); } }
        internal static string SA_BOAudioEnhancements { get { return ResourceManager.GetString("SA_BOAudioEnhancements", resourceCulture); } }
        internal static string SA_BTNEQUALIZER { get { return ResourceManager.GetString("SA_BTNEQUALIZER", resourceCulture); } }
        internal static string SA_Bass { get { return ResourceManager.GetString("SA_Bass", resourceCulture); } }
        internal static string SA_CANCEL { get { return ResourceManager.GetString("SA_CANCEL", resourceCulture); } }
        internal static string SA_CHeadPhones { get { return ResourceManager.GetString("SA_CHeadPhones", resourceCulture); } }
        internal static string SA_Center { get { return ResourceManager.GetString("SA_Center", resourceCulture); } }
        internal static string SA_DefaultSettings { get { return ResourceManager.GetString("SA_DefaultSettings", resourceCulture); } }
        internal static string SA_Detail { get { return ResourceManager.GetString("SA_Detail", resourceCulture); } }
        internal static string SA_Device { get { return ResourceManager.GetString("SA_Device", resourceCulture); } }
        internal static string SA_DialogClarity { get { return ResourceManager.GetString("SA_DialogClarity", resourceCulture); } }
        internal static string SA_Disable { get { return ResourceManager.GetString("SA_Disable", resourceCulture); } }
        internal static string SA_DisableJackConfirmationPopup { get { return ResourceManager.GetString("SA_DisableJackConfirmationPopup", resourceCulture); } }
        internal static string SA_EFFECTS_ENV_TREBLE { get { return ResourceManager.GetString("SA_EFFECTS_ENV_TREBLE", resourceCulture); } }
        internal static string SA_Enable { get { return ResourceManager.GetString("SA_Enable", resourceCulture); } }
        internal static string SA_EnablePlaybackMultiStreaming { get { return ResourceManager.GetString("SA_EnablePlaybackMultiStreaming", resourceCulture); } }
        internal static string SA_EnableRecordingMultiStreaming { get { return ResourceManager.GetString("SA_EnableRecordingMultiStreaming", resourceCulture); } }
        internal static string SA_EnhancementDesription { get { return ResourceManager.GetString("SA_EnhancementDesription", resourceCulture); } }
        internal static string SA_FrontSpeakers { get { return ResourceManager.GetString("SA_FrontSpeakers", resourceCulture); } }
        internal static string SA_GeneralPage { get { return ResourceManager.GetString("SA_GeneralPage", resourceCulture); } }
        internal static string SA_GrpahicEqualizer { get { return ResourceManager.GetString("SA_GrpahicEqualizer", resourceCulture); } }
        internal static string SA_HDR_Information { get { return ResourceManager.GetString("SA_HDR_Information", resourceCulture); } }
        internal static string SA_IBNR_VoiceOnly { get { return ResourceManager.GetString("SA_IBNR_VoiceOnly", resourceCulture); } }
        internal static string SA_IFDRIVERVERSION { get { return ResourceManager.GetString("SA_IFDRIVERVERSION", resourceCulture); } }
        internal static string SA_InputPage { get { return ResourceManager.GetString("SA_InputPage", resourceCulture); } }
        internal static string SA_JackRetasking { get { return ResourceManager.GetString("SA_JackRetasking", resourceCulture); } }
        internal static string SA_JackRetaskingDesc { get { return ResourceManager.GetString("SA_JackRetaskingDesc", resourceCulture); } }
        internal static string SA_LBL_RecordingVolume { get { return ResourceManager.GetString("SA_LBL_RecordingVolume", resourceCulture); } }
        internal static string SA_LBL_Unknown { get { return ResourceManager.GetString("SA_LBL_Unknown", resourceCulture); } }
        internal static string SA_Launch { get { return ResourceManager.GetString("SA_Launch", resourceCulture); } }
        internal static string SA_LaunchMicrosoftSoundControlPanel { get { return ResourceManager.GetString("SA_LaunchMicrosoftSoundControlPanel", resourceCulture); } }
        internal static string SA_LineIn { get { return ResourceManager.GetString("SA_LineIn", resourceCulture); } }
        internal static string SA_LineOut { get { return ResourceManager.GetString("SA_LineOut", resourceCulture); } }
        internal static string SA_LocalizationError { get { return ResourceManager.GetString("SA_LocalizationError", resourceCulture); } }
        internal static string SA_MENU_RestoreDefaults { get { return ResourceManager.GetString("SA_MENU_RestoreDefaults", resourceCulture); } }
        internal static string SA_MISC_Headset { get { return ResourceManager.GetString("SA_MISC_Headset", resourceCulture); } }
        internal static string SA_MISC_SPEAKERS { get { return ResourceManager.GetString("SA_MISC_SPEAKERS", resourceCulture); } }
        internal static string SA_MSG_DevicePlugged { get { return ResourceManager.GetString("SA_MSG_DevicePlugged", resourceCulture); } }
        internal static string SA_MSG_DeviceUnplugged { get { return ResourceManager.GetString("SA_MSG_DeviceUnplugged", resourceCulture); } }
        internal static string SA_MSG_WhichDevicePlugged { get { return ResourceManager.GetString("SA_MSG_WhichDevicePlugged", resourceCulture); } }
        internal static string SA_MUSIC { get { return ResourceManager.GetString("SA_MUSIC", resourceCulture); } }
        internal static string SA_MainVolume { get { return ResourceManager.GetString("SA_MainVolume", resourceCulture); } }
        internal static string SA_Master { get { return ResourceManager.GetString("SA_Master", resourceCulture); } }
        internal static string SA_Microphone { get { return ResourceManager.GetString("SA_Microphone", resourceCulture); } }
        internal static string SA_MultiStreaming { get { return ResourceManager.GetString("SA_MultiStreaming", resourceCulture); } }
        internal static string SA_MultiStreamingDesc { get { return ResourceManager.GetString("SA_MultiStreamingDesc", resourceCulture); } }
        internal static string SA_Mute { get { return ResourceManager.GetString("SA_Mute", resourceCulture); } }
        internal static string SA_NOISEREDUCTION { get { return ResourceManager.GetString("SA_NOISEREDUCTION", resourceCulture); } }
        internal static string SA_NoiseCancelDescription { get { return ResourceManager.GetString("SA_NoiseCancelDescription", resourceCulture); } }
        internal static string SA_NoiseCancellation { get { return ResourceManager.GetString("SA_NoiseCancellation", resourceCulture); } }
        internal static string SA_OK { get { return ResourceManager.GetString("SA_OK", resourceCulture); } }
        internal static string SA_PlaybackDevices { get { return ResourceManager.GetString("SA_PlaybackDevices", resourceCulture); } }
        internal static string SA_PlaybackMultiStreamingDesc { get { return ResourceManager.GetString("SA_PlaybackMultiStreamingDesc", resourceCulture); } }
        internal static string SA_RecordingDevices { get { return ResourceManager.GetString("SA_RecordingDevices", resourceCulture); } }
        internal static string SA_RecordingMultiStreamingDesc { get { return ResourceManager.GetString("SA_RecordingMultiStreamingDesc", resourceCulture); } }
        internal static string SA_Restore_All_Settings_to_Their_Default_Values { get { return ResourceManager.GetString("SA_Restore_All_Settings_to_Their_Default_Values", resourceCulture); } }
        internal static string SA_Save { get { return ResourceManager.GetString("SA_Save", resourceCulture); } }
        internal static string SA_SetAsDefault { get { return ResourceManager.GetString("SA_SetAsDefault", resourceCulture); } }
        internal static string SA_SetAsDefaultCommunicationDevice { get { return ResourceManager.GetString("SA_SetAsDefaultCommunicationDevice", resourceCulture); } }
        internal static string SA_Subwoofer { get { return ResourceManager.GetString("SA_Subwoofer", resourceCulture); } }
        internal static string SA_Surround { get { return ResourceManager.GetString("SA_Surround", resourceCulture); } }
        internal static string SA_Title_AudioControls { get { return ResourceManager.GetString("SA_Title_AudioControls", resourceCulture); } }
        internal static string SA_V71_Delete { get { return ResourceManager.GetString("SA_V71_Delete", resourceCulture); } }
        internal static string SA_VOICE { get { return ResourceManager.GetString("SA_VOICE", resourceCulture); } }
        internal static string SA_WindowsSoundProperties { get { return ResourceManager.GetString("SA_WindowsSoundProperties", resourceCulture); } }
        internal static string SA_XAML_AcousticEchoCancellation { get { return ResourceManager.GetString("SA_XAML_AcousticEchoCancellation", resourceCulture); } }
        internal static string SA_XAML_Close { get { return ResourceManager.GetString("SA_XAML_Close", resourceCulture); } }
        internal static string SA_XAML_Custom { get { return ResourceManager.GetString("SA_XAML_Custom", resourceCulture); } }
        internal static string SA_XAML_Default { get { return ResourceManager.GetString("SA_XAML_Default", resourceCulture); } }
        internal static string SA_XAML_ExternalSpeakers { get { return ResourceManager.GetString("SA_XAML_ExternalSpeakers", resourceCulture); } }
        internal static string SA_XAML_Minimize { get { return ResourceManager.GetString("SA_XAML_Minimize", resourceCulture); } }
        internal static string SA_XAML_TT_Device_Unplugged { get { return ResourceManager.GetString("SA_XAML_TT_Device_Unplugged", resourceCulture); } }
        internal static string SelectPresetToDeleteString { get { return ResourceManager.GetString("SelectPresetToDeleteString", resourceCulture); } }
        internal static string SoundsString { get { return ResourceManager.GetString("SoundsString", resourceCulture); } }
        internal static string WAVES_MAIN_PRESET_2 { get { return ResourceManager.GetString("WAVES_MAIN_PRESET_2", resourceCulture); } }
        internal static string WAVES_MVP_Conference { get { return ResourceManager.GetString("WAVES_MVP_Conference", resourceCulture); } }
    }
}
