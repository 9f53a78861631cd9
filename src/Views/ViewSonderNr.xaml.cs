/*
 * Loads its XAML and keeps the element passed to the constructor in a private field.
 */
using System.Windows.Controls;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaction logic for ViewSonderNr.xaml
    /// </summary>
	public partial class ViewSonderNr : UserControl
	{
		private IsoElementInfo _ele;
		public ViewSonderNr(IsoElementInfo ele)
		{
			this.InitializeComponent();
			this._ele = ele;
        }
	}

}
