using System.Globalization;

namespace TellaVo.Core
{
    /// <summary>
    /// Maps a language to the locale whose language DLL is loaded from Languages\&lt;locale&gt;\.
    /// </summary>
    public static class LocalizationManager
    {
        public const string LocaleDLLName = "Language.dll";

        /// <summary>
        /// The specific culture of a language, "en" giving "en-US"; a name of no culture is returned
        /// unchanged.
        /// </summary>
        public static string GetMappedName(string language)
        {
            try
            {
                return CultureInfo.CreateSpecificCulture(language).Name;
            }
            catch (CultureNotFoundException)
            {
                return language;
            }
        }
    }
}
