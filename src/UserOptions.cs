using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using IsoDesign.Data;

namespace IsoDesign
{
    /// <summary>
    /// User settings kept between runs in settings.xml (Global.settingsPath): languages, recent
    /// project files, print margins in tenths of a millimetre, company data for reports, mails and
    /// the registration, and the VZE default for new positions.
    /// </summary>
    public partial class UserOptions
    {
        public Language ProgramLanguage { get; set; } = Language.German;
        public Language PrintLanguage { get; set; } = Language.German;
        /// <summary>False until the language was chosen at the first start.</summary>
        public bool LanguageSet { get; set; }
        public DateTime StartDate { get; set; } = DateTime.Today;
        public bool SerialVerified { get; set; }
        public bool VZEdefault { get; set; }

        /// <summary>Last opened or saved project files, newest first, at most maxRecentFiles.</summary>
        public List<string> RecentFiles { get; set; } = new List<string>();

        public int MarginLeft { get; set; } = 254;
        public int MarginRight { get; set; } = 254;
        public int MarginTop { get; set; } = 254;
        public int MarginBottom { get; set; } = 254;

        /// <summary>City and e-mail are null while not entered (the registration asks for them); the others "".</summary>
        public string CompanyName { get; set; } = "";
        public string CompanyCity { get; set; }
        public string CompanyEmail { get; set; }
        public string CompanyPhone { get; set; } = "";
        public string Ansprechpartner { get; set; } = "";

        public static bool SaveSettingsFile(UserOptions options, string path)
        {
            try {
                using (var writer = new StreamWriter(path))
                    new XmlSerializer(typeof(UserOptions)).Serialize(writer, options);
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Reads the settings into options; false (options unchanged) if the file is missing or unreadable.
        /// </summary>
        public static bool LoadSettingsFile(ref UserOptions options, string path)
        {
            try {
                using (var reader = new StreamReader(path))
                    options = (UserOptions)new XmlSerializer(typeof(UserOptions)).Deserialize(reader);
                return true;
            } catch (Exception) {
                return false;
            }
        }
    }
}
