/*
 * Holds the user's options as public read/write properties that XmlSerializer writes and reads,
 * each stored in a private field. The parameterless constructor sets the defaults. The serializer
 * calls it before applying the elements found in a file, so any setting missing from an older file
 * keeps its default. Element names come from the property names, not from the fields.
 */
namespace EnumToString
{
    /// <summary>
    /// Summary description for GeneralSettings.
    /// </summary>
    public class GeneralSettings
    {
        //-------------------------------------------------------------------------
        // Data Members
        //-------------------------------------------------------------------------
        #region Data Members

        bool _RunAppMinimized;
        bool _EnableClipboardMonitor;
        bool _GenerateIfElse;
        bool _GenerateSwitch;

        #endregion
        /// <summary>
        /// Serialized under the property name UnknownEnumText, so renaming that property would
        /// leave values in existing files unread.
        /// </summary>
        string _UnknownText;

        //-------------------------------------------------------------------------
        // Constructors
        //-------------------------------------------------------------------------
        #region Constructors
        public GeneralSettings()
        {
            // Defaults are clipboard monitoring on, switch generation on, if-else generation off
            // and the window not started minimized.
            _EnableClipboardMonitor = true;
            _GenerateIfElse = false;
            _GenerateSwitch = true;
            _RunAppMinimized = false;
            // The default is a statement with escaped inner quotes and no trailing semicolon.
            _UnknownText = "return \"UNKNOWN_ENUM_VALUE\"";
        }
        #endregion

        //-------------------------------------------------------------------------
        // Properties
        //-------------------------------------------------------------------------
        #region Properties
        //-------------------------------------------------------------------------
        public bool RunAppMinimized
        {
            get
            {
                return _RunAppMinimized;
            }
            set
            {
                _RunAppMinimized = value;
            }
        }
        //-------------------------------------------------------------------------
        public bool EnableClipboardMonitor
        {
            get
            {
                return _EnableClipboardMonitor;
            }
            set
            {
                _EnableClipboardMonitor = value;
            }
        }
        //-------------------------------------------------------------------------
        public bool GenerateIfElse
        {
            get
            {
                return _GenerateIfElse;
            }
            set
            {
                _GenerateIfElse = value;
            }
        }
        //-------------------------------------------------------------------------
        public bool GenerateSwitch
        {
            get
            {
                return _GenerateSwitch;
            }
            set
            {
                _GenerateSwitch = value;
            }
        }

        //-------------------------------------------------------------------------
        public string UnknownEnumText
        {
            get
            {
                return _UnknownText;
            }
            set
            {
                _UnknownText = value;
            }
        }

        #endregion
    }
}
