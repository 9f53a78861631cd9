/*
 * Shows the Iso_Tragstufe rows of the main window's current element in a grid and copies the
 * chosen row's values back into that element. A new items source captures the element and
 * reapplies two column filters from the checkboxes. The checkbox handlers change the same filters
 * and record their state on the main window. Picking a different row updates the element's limits
 * and its 1-based selected index, refreshes the result labels and calls BemessungChanged. The row
 * appearance handler recolors selected rows whose conditional brush differs from the default.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using IsoDesign.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using System.Windows.Controls.Primitives;
using DevExpress.Data.Filtering.Helpers;


namespace IsoDesign.Views
{
    /// <summary>
    /// Interaktionslogik für ViewTragstufenResults.xaml
    /// </summary>
    public partial class ViewTragstufenResults : UserControl
    {
        private MainWindow mainWindow = Global.mw;
        /// <summary>
        /// Element whose rows are shown; it is set when the items source changes and written to by
        /// the selection handler.
        /// </summary>
        private IsoElementInfo _ele;
        /// <summary>
        /// While false, row selection changes are ignored and the element is left untouched.
        /// </summary>
        public bool activ = true;
        public ViewTragstufenResults()
        {
            InitializeComponent();
        }



        private void gridTragstufe_CustomColumnDisplayText(object sender, DevExpress.Xpf.Grid.CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                // From the fourth visible column on, double.MaxValue is shown as ∞; a non-double
                // value makes the cast throw, and the empty catch leaves the default text.
                if (e.Column.VisibleIndex > 2 && e.Value != null && (double)e.Value == double.MaxValue)
                {
                    e.DisplayText = "∞";
                }
            }
            catch { }
        }

        private void gridTragstufe_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            if (!activ)
            {
                return;
            }
            try
            {
                IsoPosition_ pos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
                if (e.OldItem == e.NewItem){
                    return;
                }
                // A null old item means the first selection after new rows arrived, which must not
                // overwrite the element's stored choice.
                if (e.OldItem == null)
                {
                    return;
                }

                if (!gridTragstufe.IsVisible)
                {
                    return;
                }




                Iso_Tragstufe newValues = (Iso_Tragstufe)e.NewItem;
                if (newValues != null)
                {


                    _ele.mRd_GZT_max = newValues.mRd;
                    _ele.vRd_GZT_max = newValues.VRd_plus;
                    _ele.vRd_GZT_min = newValues.VRd_minus;
                    _ele.valid = newValues.valid;
                    _ele.bezeichnung = newValues.Bezeichnung;
                    _ele.momentenTragstufe = newValues.Tragstufe_M;
                    _ele.querkraftTragstufe = newValues.Tragstufe_V;
                    int oldEleSelected = _ele.selected;
                    // selected is the 1-based position in tragstufenList: a row at index 2 gives
                    // 3. A row not in the list gives -1 + 1 = 0, so the previous selection is
                    // restored.
                    _ele.selected = _ele.tragstufenList.IndexOf((Iso_Tragstufe)newValues) + 1;
                    if (_ele.selected == 0) // Falls 0, dann ungültige Tragstufe
                    {
                        _ele.selected = oldEleSelected;
                    }

                    if (oldEleSelected!=_ele.selected)
                    {
                        double vValueFactor = 1; 
                        if(_ele.isKurzEle && _ele.randTyp == EdgeType.gelenkig)
                        {
                            
                            
                            
                            double width = pos.LaengeY2;
                            double length = _ele.isoTyp.Get_lengthKurzEle(_ele.querkraftTragstufe) / 1000;
                            
                            // For a short element with a gelenkig edge, the shown shear value is
                            // scaled. Width 1.2 and a short length of 400 (0.4 after dividing by
                            // 1000) give (1.0 / 1.0) * 0.4 = 0.4.
                            vValueFactor = ((width - 0.2) / (width - length / 2)) * 0.4;

                            
                        }
                        // Labels and the recalculation are only touched when the selected index
                        // really changed.
                        mainWindow.tragstufenResults.lb_Elementauswahl.Text = String.Format("{0}", _ele.posNr);
                        mainWindow.tragstufenResults.lb_MEd.Content = String.Format("{0:f2}", _ele.mEd_GZT_max);
                        mainWindow.tragstufenResults.lb_VEd_plus.Content = String.Format("{0:f2}", _ele.vEd_GZT_max * vValueFactor);
                        mainWindow.BemessungChanged();
                    }




                }
            }
            catch { }
        }

        //Erster Eventaufruf der (neues Elemnt) 
        private void gridTragstufe_ItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            _ele = mainWindow.currentEle;
            
            try
            {
                
                // Column 1 is filtered to true unless "show all" is ticked; resetting to null
                // first clears the filter left over from the previous element.
                gridTragstufe.Columns[1].AutoFilterCriteria = ClauseType.Equals;
                gridTragstufe.Columns[1].AutoFilterValue = null;
                
                if (ckAlle.IsChecked == false) { 
                                gridTragstufe.Columns[1].AutoFilterValue = true;
                }
                gridTragstufe.Columns[2].AutoFilterCriteria = ClauseType.Equals;
                gridTragstufe.Columns[2].AutoFilterValue = null;
                bool? showVZE = ckVZEonly.IsChecked;
                // Column 2 is filtered to true only if the VZE-only box is ticked and enabled.
                if (showVZE == true && ckVZEonly.IsEnabled){
                    gridTragstufe.Columns[2].AutoFilterValue = true;
                }
            }
            catch { }
          
        }


        public void ckAlle_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The checkbox state is kept on the main window as well as applied to the grid filter.
            mainWindow.resultsShowAll = (bool)ckAlle.IsChecked;
            if (ckAlle.IsChecked == false)
            {
                gridTragstufe.Columns[1].AutoFilterValue = true;
            }
            else
            {
                gridTragstufe.Columns[1].AutoFilterValue = null;
            }

        }

        public void ckVZEonly_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            mainWindow.resultsShowVZEonly = (bool)ckVZEonly.IsChecked;
            if (ckVZEonly.IsChecked == true)
            {
                gridTragstufe.Columns[2].AutoFilterValue = true;
            }
            else
            {
                gridTragstufe.Columns[2].AutoFilterValue = null;
            }
        }

        private void TableView_CustomRowAppearance(object sender, CustomRowAppearanceEventArgs e)
        {
            // Unselected rows keep their default look because Handled is not set.
            if (e.RowSelectionState == DevExpress.Xpf.Grid.SelectionState.None)
                return;
            object conditionalValue = e.ConditionalValue;
            if (e.Property == TextBlock.ForegroundProperty || e.Property == TextBlock.BackgroundProperty)
            {
                var originalColor = e.OriginalValue as SolidColorBrush;
                var conditionalbrush = e.ConditionalValue as SolidColorBrush;
                if(conditionalbrush != null)
                {
                    // On a selected row, a conditional foreground or background brush that differs
                    // from the default brush is replaced by the list selection color, so
                    // conditional formatting does not hide the selection.
                    if (originalColor == null || originalColor.Color != conditionalbrush.Color)
                    {
                        conditionalValue = Data.Const.farbeListSelection;
                    }   
                }
            }
            // Any other value is passed through unchanged, and Handled stops the grid from
            // applying its own value.
            e.Result = conditionalValue;
            e.Handled = true;
        }
    }
}
