/*
 * A user control holding the VZE_hint view, with no logic beyond its initialization.
 */
using System.Windows;
using System.Windows.Controls;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaktionslogik für VZE_hint.xaml
    /// </summary>
    public partial class VZE_hint : UserControl
    {


        public VZE_hint()
        {
            InitializeComponent();

        }


    }
}
