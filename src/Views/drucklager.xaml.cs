using System.Windows;
using System.Windows.Controls;

namespace IsoDesign.Views {
    /// <summary>
    /// Interaction logic for drucklager.xaml
    /// </summary>
    public partial class DruckLager : UserControl {
        /// <summary>
        /// Hosts one black outline path named dlRand. The constructor only loads the XAML.
        /// </summary>
        public DruckLager() {
            InitializeComponent();
        }
    }
}
