/*
 * Exposes the app's display strings as instance properties of one shared object, NamedStrings,
 * which the static constructor creates and passes to the base class's RegisterStringTable. Most
 * getters return a Resources string unchanged. Each Resources property looks up its key with
 * Resources.Culture, and when that is null the ResourceManager uses the thread's CurrentUICulture.
 * Some getters instead test CurrentUICulture themselves and return fixed English or Chinese text,
 * or add punctuation. Getters work out their value on every read, so a change of UI culture shows
 * on the next read; only EQwithProfile keeps state, set through its setter.
 */
using System;
using SmartAudio.Localization;
using SmartAudio.Localization.Properties;
using System.Globalization;

namespace TellaVo.Core
{
    /// <summary>
	/// Summary description for
	/// localizable audio control strings.
	/// </summary>
	public class HpLocalizableStrings : SmartAudioStringTable
    {
        /// <summary>
        /// Holds the text that EQwithProfile puts in parentheses. It stays empty until that setter
        /// runs, so the getter gives the equalizer name followed by " ()".
        /// </summary>
        private string _ProfileName = string.Empty;
        /// <summary>
        /// Runs once, before the type is first used, so NamedStrings is already created and
        /// registered when any code reads it.
        /// </summary>
        static HpLocalizableStrings()
        {
            NamedStrings = new HpLocalizableStrings();
            HpLocalizableStrings.RegisterStringTable(NamedStrings);
        }
        /// <summary>
        /// The shared instance built by the static constructor. Assigning another object later does
        /// not call RegisterStringTable for it.
        /// </summary>
        public static HpLocalizableStrings NamedStrings { get; set; }

        /// <summary>
        /// Lowercases the UI culture name and checks for an "en-" prefix, so "en-GB" is true while
        /// a bare "en" or an empty name is false.
        /// </summary>
        private static bool IsEnglish
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture.Name.ToLower().StartsWith("en-"); }
        }
        /// <summary>
        /// Matches Traditional script and regions by prefix. For example, "zh-TW" becomes "zh-tw"
        /// and is true, while "zh-Hans-HK" starts with "zh-hans" and is false.
        /// </summary>
        private static bool IsChineseTraditional
        {
            get
            {
                string name = System.Globalization.CultureInfo.CurrentUICulture.Name.ToLower();
                return (name.StartsWith("zh-hant") || name.StartsWith("zh-mo") || name.StartsWith("zh-hk") || name.StartsWith("zh-tw"));
            }
        }
        /// <summary>
        /// Any "zh-" name that the Traditional test rejects, such as "zh-CN", "zh-SG" or
        /// "zh-Hans-HK". A bare "zh" is false here.
        /// </summary>
        private static bool IsChineseSimplified
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture.Name.ToLower().StartsWith("zh-") && !IsChineseTraditional; }
        }
        #region General Page Strings
        /// <summary>
        /// Pass-through getters like this one return the Resources value as is. Several properties
        /// share a key: OK here, Equalizer and DefaultEqProfileName, RecordingString and
        /// JackRetaskMicrophone.
        /// </summary>
        public string OK
        {
            get { return Resources.SA_OK; }
        }
        public string Cancel
        {
            get { return Resources.SA_CANCEL; }
        }
        public string Close
        {
            get { return Resources.SA_XAML_Close; }
        }
        public string Minimize
        {
            get { return Resources.SA_XAML_Minimize; }
        }
        public string Mute
        {
            get { return Resources.SA_Mute; }
        }
        public string JackPoupupMessage
        {
            get { return Resources.SA_MSG_WhichDevicePlugged; }
        }
        public string DisableJackConfirmation
        {
            get { return Resources.SA_DisableJackConfirmationPopup; }
        }
        public string JackRetasking
        {
            get { return Resources.SA_JackRetasking; }
        }
        public string JackRetaskingDesc
        {
            get { return Resources.SA_JackRetaskingDesc; }
        }
        public string JackRetaskHeadphone
        {
            get { return Resources.SA_CHeadPhones; }
        }
        public string JackRetaskHeadset
        {
            get { return Resources.SA_MISC_Headset; }
        }
        public string JackRetaskMicrophone
        {
            get { return Resources.SA_Microphone; }
        }
        public string JackRetaskFrontSpeakers
        {
            get { return Resources.SA_FrontSpeakers; }
        }
        public string JackRetaskCenterSpeakers
        {
            // Trims both resource strings and joins them with a slash; for example, "Center " and
            // " Subwoofer" give "Center/Subwoofer".
            get { return Resources.SA_Center.Trim() + "/" + Resources.SA_Subwoofer.Trim(); }
        }
        public string JackRetaskRearSpeakers
        {
            get { return Resources.SA_Surround; }
        }
        public string JackRetaskLineIN
        {
            get { return Resources.SA_LineIn; }
        }
        public string JackRetaskLineOut
        {
            get { return Resources.SA_LineOut; }
        }
        public string JackRetaskEmpty
        {
            get { return Resources.SA_LBL_Unknown; }
        }
        public string JackRetaskExternalSpeakers
        {
            get { return Resources.SA_XAML_ExternalSpeakers; }
        }
        public string GeneralPage
        {
            get { return Resources.SA_GeneralPage; }
        }
        public string MultiStreaming
        {
            get { return Resources.SA_MultiStreaming; }
        }
        public string MultiStreamDescription
        {
            // Applies the same "en-" test as IsEnglish inline. English cultures get a fixed
            // English sentence, and all others get the resource text.
            get { return System.Globalization.CultureInfo.CurrentUICulture.Name.ToLower().StartsWith("en-") ? "Listen to different audio sources on different speaker sets" : Resources.SA_MultiStreamingDesc; }
        }
        public string WindowsSoundProperties
        {
            get { return Resources.SA_WindowsSoundProperties; }
        }
        public string DefaultSettings
        {
            get { return Resources.SA_DefaultSettings; }
        }
        #endregion
        #region Inbox EQ strings
        public string AudioSmartSpeakers
        {
            get { return Resources.SA_AudioSmartSpeakers; }
        }
        public string DefaultEqProfileName
        {
            get { return Resources.SA_BTNEQUALIZER; }
        }
        public string EnterPresetName
        {
            get { return Resources.EnterPresetNameString; }
        }
        public string DeleteString
        {
            get { return Resources.SA_V71_Delete; }
        }
        public string SelectPresetToDelete
        {
            get { return Resources.SelectPresetToDeleteString; }
        }
        public string AreYouSure
        {
            get { return Resources.AreYouSureString; }
        }
        public string HPOptimized
        {
            get { return Resources.HpOptimized; }
        }
        public string EQwithProfile
        {
            // Combines the equalizer resource with the stored profile name. For example, with
            // "Equalizer" and "Music" it gives "Equalizer (Music)".
            get { return DefaultEqProfileName + " (" + _ProfileName + ")"; }
            // Stores the new name, then passes this property's name to RefreshPropery. The literal
            // names this property, so renaming the property means changing the literal too.
            set { _ProfileName = value; RefreshPropery("EQwithProfile"); }
        }
        #endregion
        #region Output Tab Strings
        public string OutputPageString
        {
            get { return Resources.OutputPage; }
        }
        public string Listening
        {
            get { return SmartAudio.Localization.Properties.Resources.SA_MISC_SPEAKERS; }
        }

        #endregion
        #region Input Tab Strings
        public string RecordingString
        {
            get { return Resources.SA_Microphone; }
        }
        public string InboundNoiseReduction
        {
            get
            {
                return Resources.InboundNoiseReductionString;
            }
        }
        public string Disableforthiscall
        {
            get { return Resources.DisableforthiscallString; }
        }
        public string Disablealways
        {
            get { return Resources.DisablealwaysString; }
        }
        public string AppliesToVoip
        {
            // Wraps the resource text in parentheses; for example, "Voice only" becomes "(Voice
            // only)".
            get { return "(" + Resources.SA_IBNR_VoiceOnly + ")"; }
        }
        public string OutboundNoiseReduction
        {
            get { return Resources.OutboundNoiseReductionString; }
        }
        /// <summary>
        /// DemoMode and CortanaASRMode return fixed English text for every culture, without a
        /// resource lookup.
        /// </summary>
        public string DemoMode
        {
            get { return "Demo Mode"; }
        }
        public string CortanaASRMode
        {
            get { return "ASR"; }
        }
        public string Optimizemymicrophonefor
        {
            // The English text already ends in a colon. For other cultures a colon is added after
            // the resource string.
            get { return IsEnglish ? "Optimize Microphone for:" : Resources.OptimizemymicrophoneforString + ":"; }
        }
        public string Optimizemyspeakerfor
        {
            get
            {
                // Needs no resource lookup. Traditional and Simplified Chinese get their own
                // literal, and every other culture, English or not, gets the English text.
                if (IsChineseTraditional)
                {
                    return "優化我的揚聲器:";
                }
                else if (IsChineseSimplified)
                {
                    return "优化我的扬声器:";
                }
                else
                {
                    return "Optimize Speaker for:";
                }
            }
        }
        #endregion
        #region Enhancements Strings
        public string EnhancementDesription
        {
            get { return Resources.SA_EnhancementDesription; }
        }
        public string Equalizer
        {
            get { return Resources.SA_BTNEQUALIZER; }
        }
        public string Music
        {
            get { return Resources.SA_MUSIC; }
        }
        public string Voice
        {
            get { return Resources.SA_VOICE; }
        }
        public string Movie
        {
            get { return Resources.WAVES_MAIN_PRESET_2; }
        }
        public string AudioEnhancements
        {
            // Turns the escaped "&amp;" into a plain "&"; for example, "Audio &amp; Voice" becomes
            // "Audio & Voice".
            get { return SmartAudio.Localization.Properties.Resources.SA_BOAudioEnhancements.Replace("&amp;", "&"); }
        }
        public string Bass
        {
            get { return Resources.SA_Bass; }
        }
        public string Treble
        {
            get { return Resources.SA_EFFECTS_ENV_TREBLE; }
        }
        public string DialogClarity
        {
            get { return Resources.SA_DialogClarity; }
        }
        public string Custom
        {
            get { return Resources.SA_XAML_Custom; }
        }
        #endregion
        #region Mic Processing Strings
        public string InputPage
        {
            get { return Resources.SA_InputPage; }
        }
        public string NoiseCancellation
        {
            get { return Resources.SA_NoiseCancellation; }
        }
        public string NoiseCancelDescription
        {
            get { return Resources.SA_NoiseCancelDescription; }
        }
        public string OnlyMyVoice
        {
            get { return Resources.GALMEREX_SSP_ONLY_MY_VOICE; }
        }
        public string MultipleVoices
        {
            get { return Resources.WAVES_MVP_Conference; }
        }
        public string NoiseReduction
        {
            get { return Resources.SA_NOISEREDUCTION; }
        }
        public string EchoCancellation
        {
            get { return Resources.SA_XAML_AcousticEchoCancellation; }
        }
        #endregion
        #region Sound Panel Strings
        public string RestoreDefaultsString
        {
            get { return Resources.SA_MENU_RestoreDefaults; }
        }
        public string Sounds
        {
            get { return Resources.SoundsString; }
        }
        public string DefaultDevice
        {
            get { return Resources.SA_SetAsDefault; }
        }
        public string DefaultComDevice
        {
            get { return Resources.SA_SetAsDefaultCommunicationDevice; }
        }
        public string NotPluggedIn
        {
            get { return Resources.SA_XAML_TT_Device_Unplugged; }
        }
        public string MainVolume
        {
            get { return Resources.SA_MainVolume; }
        }
        public string RecordingVolume
        {
            get { return Resources.SA_LBL_RecordingVolume; }
        }

        public string PlaybackDevices
        {
            get { return Resources.SA_PlaybackDevices; }
        }
        public string RecordingDevices
        {
            get { return Resources.SA_RecordingDevices; }
        }
        public string Master
        {
            get { return Resources.SA_Master; }
        }
        public string GraphicEqualizer
        {
            get { return Resources.SA_GrpahicEqualizer; }
        }
        public string Detail
        {
            get { return Resources.SA_Detail; }
        }
        public string Save
        {
            get { return Resources.SA_Save; }
        }
        #endregion
        #region Advanced Settings Strings
        /// <summary>
        /// Returns its own identifier as text, the same for every culture.
        /// </summary>
        public string InputThePresetName
        {
            get { return "InputThePresetName"; }
        }
        public string Device
        {
            get { return Resources.SA_Device; }
        }
        public string OptimizeForMicrophone
        {
            get { return Resources.GALMEREX_SSP_OPTIMIZE_MY_MICROPHONE_FOR; }
        }
        public string AutoSpeechRecognition
        {
            get { return Resources.GALMEREX_SSP_ASR_MODE; }
        }
        public string AdvancedSettings
        {
            get { return Resources.SA_AdvancedSettings; }
        }
        public string LaunchMicrosoftSoundControl
        {
            get { return Resources.SA_LaunchMicrosoftSoundControlPanel; }
        }
        public string RestoreAllSettings
        {
            get { return Resources.SA_Restore_All_Settings_to_Their_Default_Values; }
        }
        public string Launch
        {
            get { return Resources.SA_Launch; }
        }
        public string Enable
        {
            get { return Resources.SA_Enable; }
        }
        public string Disable
        {
            get { return Resources.SA_Disable; }
        }
        public string Default
        {
            get { return Resources.SA_XAML_Default; }
        }
        #endregion
        #region Multistream control window.
        public string MultiStreamingDesc
        {
            get { return Resources.SA_MultiStreamingDesc; }
        }
        public string PlaybackMultiStreaming
        {
            get { return Resources.SA_EnablePlaybackMultiStreaming; }
        }
        public string PlaybackMultiStreamingDesc
        {
            get { return Resources.SA_PlaybackMultiStreamingDesc; }
        }
        public string RecordingMultiStreaming
        {
            get { return Resources.SA_EnableRecordingMultiStreaming; }
        }
        public string RecordingMultiStreamingDesc
        {
            get { return Resources.SA_RecordingMultiStreamingDesc; }
        }
        #endregion
        #region About Box
        public string AudioDriverVersion
        {
            // AudioDriverVersion and CodecDriverVersion read the same resource key, so they always
            // show the same text.
            get { return Resources.SA_IFDRIVERVERSION; }
        }
        public string AudioSoftwareVer
        {
            get { return Resources.AudioSoftwareVersion; }
        }
        public string CodecDriverVersion
        {
            get { return Resources.SA_IFDRIVERVERSION; }
        }
        public string About
        {
            get { return Resources.SA_About; }
        }
        #endregion
        #region Win10 App
        public string Title
        {
            // Shows the same text as AudioControls, worked out again on each read.
            get { return AudioControls; }
        }
        #endregion
        public string AudioControls
        {
            get
            {
                string strinner = string.Empty;
                // Switches on the first two letters of the culture name. For example, "zh-TW"
                // gives "zh" and "en-US" gives "en".
                switch (System.Globalization.CultureInfo.CurrentUICulture.Name.Substring(0, 2))
                {
                    case "en":
                        strinner = "Audio Controls";
                        break;
                    // A "zh" name that is not Traditional falls to the Simplified text.
                    case "zh":
                        {
                            // A "zh" name that is not Traditional falls to Simplified. This
                            // includes the bare "zh", which IsChineseSimplified itself would
                            // reject.
                            strinner = IsChineseTraditional ? "音訊控制項" : "音频控件";
                        }
                        break;
                    default:
                        // All other languages take the localized title from the resources.
                        strinner = Resources.SA_Title_AudioControls;
                        break;
                }
                // A null or empty resource result falls back to the English title, so the title is
                // never blank.
                if (String.IsNullOrEmpty(strinner))
                {
                    strinner = "Audio Controls";
                }
                return strinner;
            }
        }
    }
}
