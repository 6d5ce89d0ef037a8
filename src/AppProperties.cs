/*
 * Keeps one shared GeneralSettings object and moves it to and from an XML file in the user's
 * application data folder. The static constructor fixes the file path and creates its folder
 * before any member can run. Load replaces Settings with the file's contents, or writes the
 * current defaults out when no file exists yet. Save writes Settings back. Callers reach all of
 * this through Instance, so Load must run before Settings holds any saved values.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace EnumToString
{
    /// <summary>
    /// Summary description for AppProperties.
    /// </summary>
    class AppProperties
    {
        //-------------------------------------------------------------------------
        // Data Members
        //-------------------------------------------------------------------------
        #region Data Members

        static string _ConfigurationFile;
        /// <summary>
        /// Static field initializers run before the static constructor body, which is harmless here
        /// because creating the object never touches _ConfigurationFile.
        /// </summary>
        static AppProperties instance = new AppProperties();

        /// <summary>
        /// Starts with the GeneralSettings constructor defaults, and Load assigns a new object, so
        /// a reference taken before Load keeps the old values.
        /// </summary>
        public GeneralSettings Settings = new GeneralSettings();
        #endregion

        /// <summary>
        /// Static constructor
        /// </summary>
        static AppProperties()
        {
            string rootPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            rootPath += "\\EnumToString\\";

            if (!Directory.Exists(rootPath))
                Directory.CreateDirectory(rootPath);

            _ConfigurationFile = rootPath + "EnumToString.xml";
        }
        //-------------------------------------------------------------------------
        // Public Functions
        //-------------------------------------------------------------------------
        #region Public Functions
        //-------------------------------------------------------------------------
        public void Save()
        {
            // Save and Load must use the same root element name, or Deserialize rejects the file;
            // a malformed file also makes Deserialize throw, and neither method catches it.
            XmlRootAttribute rootNode = new XmlRootAttribute("Settings");
            XmlSerializer xs = new XmlSerializer(typeof(GeneralSettings), rootNode);
            // StreamWriter creates or overwrites the file, and the using block closes it even if
            // Serialize throws.
            using (TextWriter sw = new StreamWriter(_ConfigurationFile))
            {
                xs.Serialize(sw, Settings);
            }
        }
        //-------------------------------------------------------------------------
        public void Load()
        {
            if (File.Exists(_ConfigurationFile))
            {
                XmlRootAttribute rootNode = new XmlRootAttribute("Settings");
                XmlSerializer xs = new XmlSerializer(typeof(GeneralSettings), rootNode);
                using (TextReader sr = new StreamReader(_ConfigurationFile))
                {
                    Settings = (GeneralSettings)xs.Deserialize(sr);
                }
            }
            else
            {
                // On a first run there is no file yet, so the defaults are written and later loads
                // find a file.
                Save();
            }
        }
        //-------------------------------------------------------------------------
        #endregion
        //-------------------------------------------------------------------------
        // Properties
        //-------------------------------------------------------------------------
        #region Properties
        public static AppProperties Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}
