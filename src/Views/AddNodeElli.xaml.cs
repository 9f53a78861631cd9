/*
 * A marker control that EdgeProperties centres between an edge's two nodes on the drawing canvas.
 */
using System.Windows;
using System.Windows.Controls;

namespace IsoDesign.Views {
    /// <summary>
    /// Interaktionslogik für AddNodeElli.xaml
    /// </summary>
    public partial class AddNodeElli : UserControl {
        public AddNodeElli() {
            InitializeComponent();
        }
    }
}
