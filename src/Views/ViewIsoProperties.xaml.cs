/*
 * Shows an editor for one iso element that stays collapsed to 24×24 until hovered, using the same
 * expand-and-shift behaviour as the CE element. It holds two radio lists, one for the type and one
 * for the cv value, plus short-element and CE checkboxes. Every handler works on _ele and does
 * nothing unless aktiv is set. A type change re-derives the iso type and, for free-form positions,
 * refills the edges that contain the element, renumbers all elements and rebuilds the element
 * infos. After that it either redraws the plan or marks the design as not calculated.
 */
namespace IsoDesign.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using IsoDesign;
    using DevExpress.Xpf.Editors;

    public partial class ViewIsoProperties : UserControl
    {
        /// <summary>
        /// The element being edited. It is passed to the constructor and changed in place by the
        /// handlers below.
        /// </summary>
        IsoElementInfo _ele;
        double actualwidth = 24;
        double actualheight = 24;

        bool aktiv = false;

        public MainWindow MainWindow { get; set; }

        public ViewIsoProperties(IsoElementInfo ele)
        {
            this.InitializeComponent();

            // Checked only at construction, so the bruestung and rand options stay hidden for
            // non-free positions even if the type changes later.
            if (Global.projects.CurrentProject.CurrentBauteil.CurrentPosition.BalkonTyp != BalconyType.Free)
            {
                this.rbBruestung.Visibility = Visibility.Collapsed;
                this.rbRand.Visibility = Visibility.Collapsed;
            }

            this._ele = ele;
        }


        private void LayoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            this.Width = double.NaN;
            this.Height = double.NaN;
            Canvas.SetZIndex(this, 10);

            // Setzt die beiden ListBoxRadios auf Ihren Eintrag
            ((RadioButton)this.listBoxRadios.Items[this.listBoxRadios.SelectedIndex]).IsChecked = true;
            ((RadioButton)this.listBoxRadios_cv.Items[this.listBoxRadios_cv.SelectedIndex]).IsChecked = true;

            // die letzten Iso Elemente nach links/oben verschieben,
            // wenn sie über den Rand des Zeichenfelds hinausragen

            var iv = VisualTreeHelper.GetParent(this) as Canvas;

            // This returns before aktiv is set, so without a Canvas parent the handlers stay
            // inactive.
            if (iv == null) return;

            this.actualwidth = Math.Max((this).ActualWidth, this.actualwidth);

            var left = Canvas.GetLeft(this);

            // Example: left 300, width 120, canvas 400 gives a new left of 204. The element's
            // right edge stays at 324.
            if ((actualwidth + left) > iv.ActualWidth && actualwidth > 24)
            {
                this.lg.HorizontalAlignment = HorizontalAlignment.Right;
                Canvas.SetLeft(this, left - actualwidth + 24);
            }


            this.actualheight = Math.Max((this).ActualHeight, this.actualheight);

            var top = Canvas.GetTop(this);
            if ((top + actualheight) > iv.ActualHeight)
            {
                this.lg.VerticalAlignment = VerticalAlignment.Bottom;


                Canvas.SetTop(this, top - actualheight + 24);
            }

            // aktiv is set only after the shift, so an edit can be accepted only once the popup is
            // laid out.
            this.aktiv = true;
        }

        private void LayoutControl_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Width = 24;
            this.Height = 24;
            Canvas.SetZIndex(this, 5);

            // Right alignment marks an earlier shift, which adding actualwidth − 24 reverses.
            if (this.lg.HorizontalAlignment == HorizontalAlignment.Right)
            {
                this.lg.HorizontalAlignment = HorizontalAlignment.Left;
                var left = Canvas.GetLeft(this);
                Canvas.SetLeft(this, left + this.actualwidth - 24);
            }


            if (this.lg.VerticalAlignment == VerticalAlignment.Bottom)
            {
                var top = Canvas.GetTop(this);
                this.lg.VerticalAlignment = VerticalAlignment.Top;
                Canvas.SetTop(this, top + actualheight - 24);
            }

            // aktiv is cleared last, after the size and position have been restored.
            this.aktiv = false;
        }

        private void listBoxRadios_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            if (!aktiv) return;

            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            this.MainWindow = Global.mw;

            // The type is re-derived before any edge or short-element handling below reads _ele.
            Calc.SetIsoTyp(this._ele);
            // A short element on a gelenkig edge is reset with SetKurzElement(..., false).
            if (this._ele.isKurzEle && this._ele.randTyp == EdgeType.gelenkig)
            {
                // zurücksetzen des Bruestungs Kurzelements
                Calc.SetKurzElement(position, this._ele, false);
            }

            // bei Freiformisos muss die Edge nachgepatch werden, wenn das bearbeitete Element ein Randelement oder
            // Bruestungselement ist
            if (position.BalkonTyp == BalconyType.Free)
            {
                // Edges are refilled only for elements longer than 1 or for bruestung elements.
                if (_ele.length > 1 || _ele.randTyp == EdgeType.bruestung)
                {

                    foreach (var edge in position.FreeEdgeList)
                    {
                        foreach (var eleList in edge.eleLists)
                        {
                            if (eleList.Contains(this._ele))
                            {
                                Calc.FillEdge(edge, this._ele.randTyp);
                                // Break leaves only the inner loop over that edge's lists. Each
                                // edge that contains the element is filled once with its new edge
                                // type.
                                break;
                            }
                        }
                    }

                    // den Elementen wird eine neue Position-Nr. zugewiesen
                    var posNr = 1;
                    // Numbering runs through all edges and lists in order. For example, a first
                    // edge with lists of 3 and 2 elements gets 1 to 5, and the next edge starts at
                    // 6.
                    foreach (var edge in position.FreeEdgeList)
                    {
                        foreach (var eleList in edge.eleLists)
                        {
                            foreach (var item in eleList)
                            {
                                item.posNr = posNr;
                                posNr++;
                            }
                        }
                    }

                    // The element infos are rebuilt after the renumbering.
                    Calc.CreateIsoElementInfo(position.Optimized);
                }
            }
            // SetPosNrFree runs for every balcony type, not only free ones.
            this.MainWindow.SetPosNrFree();

            //Load-Panel schon vorher zurück setzen
            if (position.BalkonTyp == BalconyType.Free)
            {
                position.FreeInputChanged = -position.FreeInputChanged;
            }

            ((RadioButton)this.listBoxRadios.Items[this.listBoxRadios.SelectedIndex]).IsChecked = true;

            // With calculation enabled the plan is redrawn. Otherwise the design is flagged as not
            // OK and the main window is told about the custom value change.
            if (this.MainWindow.btCalculate.IsEnabled)
            {
                this.MainWindow.neuZeichnen();
            }
            else
            {
                position.BemessungOK = false;
                this.MainWindow.PositionCustomIsoValueChanged();
            }


        }

        /// <summary>
        /// The shown radio button is synced before the aktiv check, so the visible choice matches
        /// even while inactive. Accepted changes only toggle FreeInputChanged.
        /// </summary>
        private void listBoxRadios_cv_SelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            // Setzt den Sichtbaren Eintrag auf den aktuellen Wert
            ((RadioButton)this.listBoxRadios_cv.Items[this.listBoxRadios_cv.SelectedIndex]).IsChecked = true;

            if (!aktiv) return;

            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            position.FreeInputChanged = -position.FreeInputChanged;
        }


        public int posNr { get; set; }

        private void CkKurzEle_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {

            var myValue = (bool)(e.NewValue);


            if (!aktiv) return;

            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Only elements on a gelenkig edge are handled here.
            if (this._ele.randTyp != EdgeType.gelenkig)
            {
                // diese Funktion ist nur für die Kurzelemente entlang der Sturzkante
                return;
            }


            Calc.SetIsoTyp(this._ele);

            // das erste Element am Sturz muss ggf wieder zurückgesetzt werden, damit es für ein Fillerelement passt
            // oder beim Setzen zurück auf vollständig ein kurzes Element wird
            if (this.ckKurzEle.IsChecked == true)
            {
                // If the checkbox reads checked, the element is first reset by SetKurzElement(...,
                // false), and only then does isKurzEle take the new value.
                Calc.SetKurzElement(position, this._ele, false);
            }

            this._ele.isKurzEle = myValue;

                position.FreeInputChanged = -position.FreeInputChanged;
        }

        private void CkCEEle_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            var myValue = (bool)(e.NewValue);

            if (!aktiv) return;

            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // Only elements on an eingespannt edge are handled here.
            if (this._ele.randTyp != EdgeType.eingespannt)
            {
                // diese Funktion ist nur für die eingespannten Ränder
                return;
            }

            // isCEasStandard is written before SetIsoTyp runs.
            this._ele.isCEasStandard = myValue;
            Calc.SetIsoTyp(this._ele);

                position.FreeInputChanged = -position.FreeInputChanged;
        }
    }
}
