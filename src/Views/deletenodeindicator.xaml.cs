/*
 * A marker control that EdgeProperties centres over an edge's start node on the drawing canvas.
 */
using System.Windows.Controls;

namespace IsoDesign.Views {
    /// <summary>
    /// Interaktionslogik für deletenodeindicator.xaml
    /// </summary>
    public partial class deleteNodeIndicator : UserControl {

        public deleteNodeIndicator() {
            InitializeComponent();
        }
    }
}
