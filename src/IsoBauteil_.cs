using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Newtonsoft.Json;

namespace IsoDesign
{
    /// <summary>
    /// A component of a project: AnzBauteil equal components, each with the positions of PositionList.
    /// </summary>
    public class IsoBauteil_ : INotifyPropertyChanged
    {
        private string name = "";
        private int anzBauteil = 1;
        private IsoPosition_ currentPosition;

        public string Name { get { return name; } set { if (name == value) return; name = value; RaisePropertyChanged("Name"); SetChanged(); } }
        public int AnzBauteil { get { return anzBauteil; } set { if (anzBauteil == value) return; anzBauteil = value; RaisePropertyChanged("AnzBauteil"); SetChanged(); } }
        public ObservableCollection<IsoPosition_> PositionList { get; set; } = new ObservableCollection<IsoPosition_>();

        /// <summary>The first position until one is chosen or when the chosen one was removed (a new component gets none).</summary>
        [JsonIgnore]
        public IsoPosition_ CurrentPosition { get { return currentPosition != null && PositionList.Contains(currentPosition) ? currentPosition : (PositionList.Count > 0 ? PositionList[0] : null); } set { if (currentPosition == value) return; currentPosition = value; RaisePropertyChanged("CurrentPosition"); } }

        /// <summary>
        /// The open project that lists this component, or null.
        /// </summary>
        public IsoProject_ GetParent()
        {
            try {
                foreach (var prj in Global.projects.ProjectList) {
                    if (prj.BauteilList.Contains(this)) return prj;
                }
                return null;
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// Marks the owning project changed; not before the main window is loaded, so the names the
        /// start gives its default project leave it unchanged (it is replaced by a file opened next).
        /// </summary>
        public void SetChanged()
        {
            GetParent()?.SetChanged();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
