/*
 * Hosts program settings and passes changes to cbEinheitenL unchanged to the main window's
 * handler, taken from Global.mw when the view is built.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.LayoutControl;
using System.Windows.Controls;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaction logic for ViewProgramProperties.xaml
    /// </summary>
	public partial class ViewProgramProperties : UserControl
	{
		private MainWindow MainWindow = Global.mw;
		public ViewProgramProperties()
		{
			this.InitializeComponent();
		}

		private void cbEinheitenL_EditValueChanged(object sender, EditValueChangedEventArgs e)
		{
			this.MainWindow.cbEinheitenL_EditValueChanged(sender, e);
		}
	}

}
