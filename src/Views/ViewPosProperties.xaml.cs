using DevExpress.Xpf.LayoutControl;
using System.Windows.Controls;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaction logic for ViewPosProperties.xaml
    /// </summary>
	public partial class ViewPosProperties : UserControl
	{
		/// <summary>
		/// Plain view with no code-behind logic; its fields are filled from outside.
		/// </summary>
		public ViewPosProperties()
		{
			this.InitializeComponent();
		}
    }

}
