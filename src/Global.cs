using System.Collections.ObjectModel;
using System.ComponentModel;

namespace IsoDesign
{
    /// <summary>
    /// Program-wide state: the open projects, the main window, the user settings and where they are kept.
    /// </summary>
    public static class Global
    {
        /// <summary>Folder name under the user's application data.</summary>
        public static string workName = "IsoDesign";
        public static string settingsPath = "";
        public static UserOptions options = new UserOptions();
        public static IsoProjects projects = new IsoProjects();
        public static MainWindow mw;
    }

    /// <summary>
    /// The open projects and the current one; the main window's DataContext, so the inputs bind to
    /// CurrentProject.CurrentBauteil.CurrentPosition.
    /// </summary>
    public class IsoProjects : INotifyPropertyChanged
    {
        private IsoProject_ currentProject;

        public ObservableCollection<IsoProject_> ProjectList { get; } = new ObservableCollection<IsoProject_>();

        public IsoProject_ CurrentProject
        {
            get { return currentProject; }
            set { if (currentProject == value) return; currentProject = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CurrentProject")); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
