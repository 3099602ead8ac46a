using Microsoft.Win32;

namespace CyroVel.Util
{
    public class RegistryUtils
    {
        /// <summary>
        /// Creates the key when it is missing and sets the value as a DWORD.
        /// </summary>
        public static void Write(RegistryHive hive, string key, string valueName, int value)
        {
            using (RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
            using (RegistryKey subKey = baseKey.CreateSubKey(key))
            {
                subKey.SetValue(valueName, value, RegistryValueKind.DWord);
            }
        }
    }
}
