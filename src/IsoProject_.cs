using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Text;
using IsoDesign.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace IsoDesign
{
    /// <summary>
    /// A project: its components with their positions, the design code and the print language.
    /// Saved as an .isoprj file, JSON through Newtonsoft.Json.
    /// </summary>
    public class IsoProject_ : INotifyPropertyChanged
    {
        private string name = "";
        private string comment = "";
        private string projektNummer = "";
        private Code code = Code.German;
        private Language printLanguage = Global.options.PrintLanguage;
        private IsoBauteil_ currentBauteil;

        public string Name { get { return name; } set { if (name == value) return; name = value; RaisePropertyChanged("Name"); SetChanged(); } }
        public string Comment { get { return comment; } set { if (comment == value) return; comment = value; RaisePropertyChanged("Comment"); SetChanged(); } }
        public string ProjektNummer { get { return projektNummer; } set { if (projektNummer == value) return; projektNummer = value; RaisePropertyChanged("ProjektNummer"); SetChanged(); } }
        public Code Code { get { return code; } set { if (code == value) return; code = value; RaisePropertyChanged("Code"); } }
        public Language PrintLanguage { get { return printLanguage; } set { if (printLanguage == value) return; printLanguage = value; RaisePropertyChanged("PrintLanguage"); SetChanged(); } }
        /// <summary>The notices about the product change are shown once per project.</summary>
        public bool ShowIPMessage { get; set; } = true;
        public bool ShowISOMAXXMessage { get; set; } = true;
        public ObservableCollection<IsoBauteil_> BauteilList { get; set; } = new ObservableCollection<IsoBauteil_>();

        /// <summary>The first component until one is chosen or when the chosen one was removed (a new project gets none).</summary>
        [JsonIgnore]
        public IsoBauteil_ CurrentBauteil { get { return currentBauteil != null && BauteilList.Contains(currentBauteil) ? currentBauteil : (BauteilList.Count > 0 ? BauteilList[0] : null); } set { if (currentBauteil == value) return; currentBauteil = value; RaisePropertyChanged("CurrentBauteil"); } }
        /// <summary>Full path of the project file, "" while it was never saved.</summary>
        [JsonIgnore]
        public string filename { get; set; } = "";
        [JsonIgnore]
        public bool HasChanged { get; set; }

        /// <summary>
        /// Codes whose national annex sets its own partial factor for the second permanent load
        /// (GammaDG); for the others GammaG applies to it too.
        /// </summary>
        public static bool GammaDGisChangable(int code)
        {
            switch ((Code)code) {
                case Code.France:
                case Code.Finland:
                case Code.German:
                case Code.UK:
                case Code.Poland:
                case Code.Estonia:
                    return true;
                default:
                    return false;
            }
        }

        #region Projektdatei

        /// <summary>
        /// Product types (IsoElementInfo.isoTyp) are written with their class name, so that a loaded
        /// project keeps the chosen elements; only types of this program are read back. An element
        /// listed twice in a position (for example in LoggiaTopEleList and LoggiaEleLists) is
        /// written once and read back as the same object.
        /// </summary>
        private static JsonSerializerSettings Settings()
        {
            return new JsonSerializerSettings() {
                TypeNameHandling = TypeNameHandling.Auto,
                SerializationBinder = new ProjectTypeBinder(),
                PreserveReferencesHandling = PreserveReferencesHandling.Objects,
                ObjectCreationHandling = ObjectCreationHandling.Replace,
                Formatting = Formatting.Indented
            };
        }

        private class ProjectTypeBinder : DefaultSerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = typeof(IsoProject_).Assembly.GetType(typeName);
                if (t == null) throw new JsonSerializationException("Unknown type " + typeName);
                return t;
            }
        }

        public static bool SaveProjectFile(IsoProject_ project, string path)
        {
            try {
                File.WriteAllText(path, JsonConvert.SerializeObject(project, Settings()), Encoding.UTF8);
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Writes the project into a new stream, positioned at its start (for a mail attachment).
        /// </summary>
        public static bool SaveProjectFile(IsoProject_ project, ref MemoryStream stream)
        {
            try {
                stream = new MemoryStream(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(project, Settings())));
                return true;
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Reads the project file into project; on failure project stays as it was. The caller sets
        /// filename, HasChanged and the current component and position.
        /// </summary>
        public static bool LoadProjectFile(ref IsoProject_ project, string path)
        {
            try {
                IsoProject_ loaded = JsonConvert.DeserializeObject<IsoProject_>(File.ReadAllText(path, Encoding.UTF8), Settings());
                if (loaded == null) return false;
                project = loaded;
                return true;
            } catch (Exception) {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Marks an open project changed; not before the main window is loaded, so the names the start
        /// gives its default project leave it unchanged, and not while it is built or read from a file
        /// before it joins the open projects.
        /// </summary>
        public void SetChanged()
        {
            if (Global.projects.ProjectList.Contains(this) && (Global.mw == null || Global.mw.IsLoaded))
                HasChanged = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
