// Stand-in for the DevExpress MVVM base class (outside code that can't be had): property change notification only,
// free of WPF types so that view models load without WPF.
using System.ComponentModel;

namespace DevExpress.Mvvm
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
