/*
 * Shows one element's marker as a 16 by 16 box on a canvas, which expands into a grid of levels
 * from tragstufenList while the mouse is over it. Hovering filters the grid by the main window's
 * result options, shifts the box so the open menu stays inside the canvas, and points the main
 * window's results panel at this element. Leaving shrinks the box back and undoes the shift.
 * Choosing a level while the pointer is over the grid copies its capacities into the element,
 * stores its 1-based position in selected and shows the design values in the results panel.
 */
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpf.Grid;
using IsoDesign.Data;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace IsoDesign.Views
{
    /// <summary>
    /// Interaction logic for ViewProductList.xaml
    /// </summary>
    public partial class ViewProductList : UserControl
    {
        private IsoElementInfo _ele;
        /// <summary>
        /// Set only while the mouse is over the grid, so selection changes made from code are not
        /// taken as user choices.
        /// </summary>
        private bool allowSelectionChange = false;
        private MainWindow mainWindow = Global.mw;

        // hier die Eigenschaften zur dynamischen Breitenanpassung der Trägerstufenauswahl
        private double actualwidth = 16;    // Ausgangswert für die Weite
        private double actualheight = 16;   // Ausgangswert für die Höhe
        /// <summary>
        /// The marker's saved fill, put back on mouse leave after the hover colour was applied.
        /// </summary>
        private Brush oldFillColor = Brushes.WhiteSmoke;       // Ausgangswert der Hintergrundfarbe

        public ViewProductList(IsoElementInfo ele)
        {
            InitializeComponent();

            this.Width = 16;
            this.Height = 16;
            Canvas.SetZIndex(this, 4);

            this._ele = ele;
            PosNr.Text = ele.posNr.ToString();
            TragstufenMenue.ItemsSource = _ele.tragstufenList;
            TragstufenMenue.Columns[1].AutoFilterCriteria = ClauseType.Equals;
            TragstufenMenue.Columns[2].AutoFilterCriteria = ClauseType.Equals;
            chBezeichnung.Header = MainWindow.Sprachliste[392]; 
            // im ersten Element die Befestigungssituation checken
            if (ele.posNr == 1) SetIsoTragstufe();
        }

        private void LayoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            IsoPosition_ actPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Without results there is nothing to choose, so the box stays collapsed.
            if (!actPos.ResultAvailable) return;

            #region dynamische Breitenanpassung der Trägerstufenauswahl

            // Weite und Höhe im Hintergrundfenster auf den auto-Wert zurücksetzen, damit das Fenster auch wächst
            this.Width = double.NaN;
            this.Height = double.NaN;

            Canvas.SetZIndex(this, 10);
            TragstufenMenue.ItemsSource = _ele.tragstufenList;

            try
            {
                // Column 1 shows only rows whose value is true unless all results are requested;
                // filter errors are ignored.
                if (!mainWindow.resultsShowAll) TragstufenMenue.Columns[1].AutoFilterValue = true;
                else TragstufenMenue.Columns[1].AutoFilterValue = null;
            }
            catch { }
            try
            {
                // Column 2 is filtered to true only for ISOPRO80 and ISOPRO120, and only when the
                // main window asks for VZE-only results.
                if (mainWindow.resultsShowVZEonly && (actPos.DaemmungTyp == DampingType.ISOPRO80 || actPos.DaemmungTyp == DampingType.ISOPRO120))
                {
                    TragstufenMenue.Columns[2].AutoFilterValue = true;
                }
                else
                    TragstufenMenue.Columns[2].AutoFilterValue = null;
            }
            catch { }
            // The fill is saved only while the results panel is active. This handler sets activ to
            // false below, so later mouse moves do not save the hover colour over the original.
            if (mainWindow.tragstufenResults.activ) oldFillColor = PosElli.Fill;


            PosElli.Fill = Const.farbeMousOver;

            // Übergeordnetes Element eruieren
            if (!(VisualTreeHelper.GetParent(this) is Canvas visibleCanvas)) return;

            // Parameter der Darstellungsbreite des Auswahlmenüs
            actualwidth = Math.Max(this.ActualWidth, actualwidth);
            // actualwidth keeps the largest width measured so far, and mouse leave uses it to undo
            // the shift.
            double left = Canvas.GetLeft(this);

            // horizontale Nachjustierung
            if (actualwidth + left > visibleCanvas.ActualWidth && actualwidth > 16)
            {
                lg.HorizontalAlignment = HorizontalAlignment.Right;
                // Example: left 500, menu width 200 and canvas width 600 give 700 > 600, so the
                // box moves to 316 and its right edge, 516, stays where the collapsed box ended.
                Canvas.SetLeft(this, left - actualwidth + 16); //Ein Kästchen (16 Pixel) ist versteckt, daher hier diese Korrektur
            }

            // Parameter der Darstellungshöhe des Auswahlmenüs
            actualheight = Math.Max(this.ActualHeight, actualheight);
            double top = Canvas.GetTop(this);

            // vertikale Nachjustierung
            if (top + actualheight > visibleCanvas.ActualHeight)
            {
                lg.VerticalAlignment = VerticalAlignment.Bottom;
                // Same correction upward, but without the > 16 check used for the width: the box
                // moves up by actualheight - 16, so its bottom square stays in place.
                Canvas.SetTop(this, top - actualheight + 16); //Ein Kästchen (16 Pixel) ist versteckt, daher hier diese Korrektur
            }
            #endregion  
            mainWindow.tragstufenResults.activ = false;
            mainWindow.currentEle = _ele;
            mainWindow.tragstufenResults.gridTragstufe.ItemsSource = _ele.tragstufenList;
            // selected is 1-based, with 0 meaning none; Math.Min clamps it to the last row, so
            // selected 5 with three levels picks index 2.
            if (_ele.selected != 0 && _ele.tragstufenList.Count() > 0)
            {
                mainWindow.tragstufenResults.gridTragstufe.SelectedItem = _ele.tragstufenList[Math.Min(_ele.selected - 1, _ele.tragstufenList.Count() - 1)];
            }
            
            SetIsoTragstufe();
        }

        private void LayoutControl_MouseLeave(object sender, MouseEventArgs e)
        {

            #region dynamische Breitenanpassung der Trägerstufenauswahl
            this.Width = 16;
            this.Height = 16;

            Canvas.SetZIndex(this, 4);

            if (lg.HorizontalAlignment == HorizontalAlignment.Right)
            {
                lg.HorizontalAlignment = HorizontalAlignment.Left;
                double left = Canvas.GetLeft(this);
                // Reverses the shift made on mouse move by adding back actualwidth - 16.
                Canvas.SetLeft(this, left + actualwidth - 16);
            }
            
            if (lg.VerticalAlignment == VerticalAlignment.Bottom)
            {
                double top = Canvas.GetTop(this);
                lg.VerticalAlignment = VerticalAlignment.Top;
                Canvas.SetTop(this, top + actualheight - 16);
            }

            #endregion
            PosElli.Fill = oldFillColor;
            // Reactivating the panel lets the next mouse move save the fill colour again.
            mainWindow.tragstufenResults.activ = true;
        }

        private void TragstufenMenue_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
			if (e.OldItem == e.NewItem) return;
			
			// Ignores changes while the pointer is not over the grid, such as SetIsoTragstufe
			// setting SelectedItem.
			if (!allowSelectionChange) return;
            Iso_Tragstufe tr = (Iso_Tragstufe)e.NewItem;

            if (tr != null)
            {
                _ele.mRd_GZT_max = tr.mRd; _ele.vRd_GZT_max = tr.VRd_plus; _ele.vRd_GZT_min = tr.VRd_minus;
                _ele.valid = tr.valid; _ele.bezeichnung = tr.Bezeichnung;
                _ele.momentenTragstufe = tr.Tragstufe_M; _ele.querkraftTragstufe = tr.Tragstufe_V;

                int oldSelected = _ele.selected;

                // IndexOf returns -1 for a level missing from the list, and the + 1 turns that
                // into 0, the none value.
                _ele.selected = _ele.tragstufenList.IndexOf(tr) + 1;
                // falls die Tragstufe nicht lieferbar (in der Liste existiert die Traststufe nicht und index geht damit auf 0 (= NULL))
                if (_ele.selected > _ele.tragstufenList.Count()) _ele.Reset();

                // Mirrors the chosen level into the main window's results grid.
                if (allowSelectionChange) this.mainWindow.tragstufenResults.gridTragstufe.SelectedItem = _ele.tragstufenList[_ele.selected - 1];

                SetIsoTragstufe();

                // Only a real change of level triggers BemessungChanged; reselecting the same
                // level does not.
                if (oldSelected!=_ele.selected)
                    mainWindow.BemessungChanged();



            }

        }
        // hier wird ein Element im Tragstufenauswahlmenü belegt
        private void SetIsoTragstufe()
        {
            // Any exception stops the update and is swallowed.
            try
            {
                IsoPosition_ actPos = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                // falls das Element justiert wird, volle Liste anzeigen, sonst nur die erste Tragstufe und ausserdem noch die die einzig lieferbare Tragstufe anzeigen
                if (_ele.tragstufenList.Count > 0)
                {
                    // falls _ele.tragstufe außerhalb des Listenbereiches liegt, alles zurücksetzen 
                    if (_ele.selected > _ele.tragstufenList.Count()) _ele.Reset();

                    try
                    {
                        // A selected value above zero selects that 1-based level in the grid;
                        // errors from the grid are ignored.
                        if (_ele.selected > 0)
                        {
                            TragstufenMenue.SelectedItem = _ele.tragstufenList[_ele.selected - 1];
                        }
                    }
					catch { }
				}


				Bemessung bem = new Bemessung();
                // The scale factor depends on the element's querkraftTragstufe and multiplies only
                // the positive shear shown below. Moment and negative shear are shown unscaled,
                // all with two decimals.
                double skf = bem.GetScaleLoad(_ele,_ele.querkraftTragstufe);
                mainWindow.tragstufenResults.lb_Elementauswahl.Text = $"{_ele.posNr}";
                mainWindow.tragstufenResults.lb_MEd.Content = $"{_ele.mEd_GZT_max:f2}";
                mainWindow.tragstufenResults.lb_VEd_plus.Content = $"{_ele.vEd_GZT_max * skf:f2}";
                mainWindow.tragstufenResults.lb_VEd_minus.Content = $"{_ele.vEd_GZT_min:f2}";
            }
            catch (Exception)
            {

            }
        }

        private void TragstufenMenue_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over the grid enables user selection, which
            // TragstufenMenue_SelectedItemChanged checks.
            allowSelectionChange = true;
        }

        private void TragstufenMenue_MouseLeave(object sender, MouseEventArgs e)
        {
            allowSelectionChange = false;
        }

        private void TableView_CustomRowAppearance(object sender, CustomRowAppearanceEventArgs e)
        {
            // Unselected rows keep the grid's default look.
            if (e.RowSelectionState == SelectionState.None) return;

            object newValue = e.ConditionalValue;

            if (e.Property == TextBlock.ForegroundProperty || e.Property == TextBlock.BackgroundProperty)
            {
                var newColor = e.ConditionalValue as SolidColorBrush;
                var oldColor = e.OriginalValue as SolidColorBrush;
                // In a selected row, a conditional brush whose colour differs from the original is
                // replaced by the list selection colour, so the selection stays visible over
                // conditional formatting; other values pass through.
                if (newColor != null && (oldColor == null || oldColor.Color != newColor.Color))
                    newValue = Const.farbeListSelection;
            }

            e.Result = newValue;
            e.Handled = true;
        }
    }
}
