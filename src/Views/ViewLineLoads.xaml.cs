/*
 * Lets the user add, delete and edit the current position's line loads in a grid bound to its
 * LineLoadList. Every change flips the sign of the position's FreeInputChanged value. Each
 * LineLoad keeps an index equal to its place in the list, and deletion relies on that.
 */
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.LayoutControl;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaction logic for ViewLineLoads.xaml
    /// </summary>
    public partial class ViewLineLoads : UserControl
    {
        public ViewLineLoads()
        {
            // In the designer the XAML is not loaded, so the control stays empty.
            if (DesignerProperties.GetIsInDesignMode(this)) return;
            InitializeComponent();
        }

        private void btDelLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (DesignerProperties.GetIsInDesignMode(this)) return;
            // The count is read before removal, so the reindexing loop below uses loadCount - 1 as
            // the new length.
            int loadCount = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList.Count;
            if (loadCount == 0) return;
            // die ausgewählte Linienlast löschen
            int index = ((LineLoad)gridLineLoads.SelectedItem).index;
            // The stored index of the selected row picks the list entry, so it must match the
            // row's position.
            Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList.Remove(Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList[index]);
            // den Index korrigieren
            for (int i = 0; i < loadCount - 1; i++)
                Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList[i].index = i;
            // das Datagrid aktualisieren
            gridLineLoads.ItemsSource = null;
            // Clearing ItemsSource first makes the grid re-read the list, because assigning the
            // same list again would not refresh it.
            gridLineLoads.ItemsSource = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList;
            Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.FreeInputChanged *= -1;
        }
        private void btAddLoad_ItemClick(object sender, ItemClickEventArgs e)
        {
            int loadCount = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList.Count;

            // The new load's index is the count before adding, which is its position at the end;
            // with three loads, for example, it gets index 3.
            Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList.Add(new LineLoad { xe = 1, ye = 1, gk = 1, index = loadCount });

            gridLineLoads.ItemsSource = null;
            gridLineLoads.ItemsSource = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList;
            gridLineLoads.View.MoveLastRow();
            Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.FreeInputChanged *= -1;
        }
        private void gbLineLoads_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // noch nicht belegt?
            if (gridLineLoads.ItemsSource == null)
                gridLineLoads.ItemsSource = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.LineLoadList;
        }
        private void TableView_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.FreeInputChanged *= -1;
        }
    }
}
