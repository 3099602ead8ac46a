using System.Collections.Generic;
using System.ComponentModel;

namespace SmartAudio.Localization
{
    /// <summary>
    /// Base of the localizable string tables that the views bind to; a table raises PropertyChanged
    /// so that a binding reads its string again.
    /// </summary>
    public class SmartAudioStringTable : INotifyPropertyChanged
    {
        private static readonly List<SmartAudioStringTable> _stringTables = new List<SmartAudioStringTable>();

        public event PropertyChangedEventHandler PropertyChanged;

        public static void RegisterStringTable(SmartAudioStringTable table)
        {
            lock (_stringTables)
            {
                _stringTables.Add(table);
            }
        }

        protected void RefreshPropery(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
