/*
 * Holds five strings that describe one locale entry: the folder name, the mapped name, the
 * description, the translation and the help file name. The constructor sets all five together, and
 * each one can be read and replaced through its own property. Nothing is checked or changed on the
 * way in or out, so null or empty values are stored and returned exactly as given.
 */
namespace TellaVo.Core
{
    /// <summary>
    /// This class is used for data bind with locale combo box on About UI.
    /// </summary>
    public class LocaleInfo
    {
        /// <summary>
        /// Name of each language folder.
        /// </summary>
        private string _localeName;

        /// <summary>
        /// Mapped locale name.
        /// </summary>
        private string _mappedLocaleName;

        /// <summary>
        /// Resource file.
        /// </summary>
        private string _description;

        /// <summary>
        /// Language code.
        /// </summary>
        private string _translation;

        /// <summary>
        /// Help file.
        /// </summary>
        private string _helpFileName;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="localeName">name of each language folder.</param>
        /// <param name="description">Resource file.</param>
        /// <param name="translation">Language Code.</param>
        public LocaleInfo(string localeName, string mappedLocaleName, string description, string translation, string helpFileName)
        {
            _localeName = localeName;
            _description = description;
            // mappedLocaleName is the second constructor parameter, between localeName and
            // description, so callers passing arguments by position must follow that order.
            _mappedLocaleName = mappedLocaleName;
            _translation = translation;
            _helpFileName = helpFileName;
        }

        /// <summary>
        /// Getter/Setter for locale name.
        /// </summary>
        public string LocaleName
        {
            // Each accessor reads or writes its field directly with no side effects, so changing
            // one property never touches the others.
            get { return _localeName; }
            set { _localeName = value; }
        }

        /// <summary>
        /// Getter/Setter for mapped locale name.
        /// </summary>
        public string MappedLocaleName
        {
            get { return _mappedLocaleName; }
            set { _mappedLocaleName = value; }
        }

        /// <summary>
        /// Getter/Setter for description.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Getter/Setter for translation.
        /// </summary>
        public string Translation
        {
            get { return _translation; }
            set { _translation = value; }
        }

        /// <summary>
        /// Getter/Setter for help file name
        /// </summary>
        public string HelpFileName
        {
            get { return _helpFileName; }
            set { _helpFileName = value; }
        }
    }
}
