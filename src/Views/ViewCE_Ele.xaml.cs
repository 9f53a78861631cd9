/*
 * Shows a 24×24 canvas element that grows to its content size while the mouse moves over it and
 * shrinks back when the mouse leaves. While it is expanded, it moves itself left and up so that it
 * stays inside its parent Canvas, and it reverses that move on leave. The aktiv flag is true only
 * between those two events. The checkbox handler ignores changes while the flag is false. For
 * free-form positions it clears the offset, recomputes the free edges at nodeID, renumbers
 * positions and flips the sign of FreeInputChanged.
 */
namespace IsoDesign.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using DevExpress.Xpf.LayoutControl;
    using System.Windows.Input;
    using System.Windows.Media;
    using DevExpress.Xpf.Editors;

    public partial class ViewCE_Ele : UserControl
    {
        /// <summary>
        /// double für die Veränderung benachbarter Iso Elemente gegebenefalls
        /// </summary>
        private double actualwidth = 24;
        /// <summary>
        /// Largest height measured so far, starting at the collapsed 24. The leave handler uses it
        /// to move the element back down.
        /// </summary>
        private double actualheight = 24;

        private bool aktiv = false;

        public ViewCE_Ele()
        {
            this.InitializeComponent();
            this.Width = 24;
            this.Height = 24;
        }

        public int nodeID { get; set; }

        private void LayoutControl_MouseMove(object sender, MouseEventArgs e)
        {
            // NaN lets the control size itself to its content. ActualWidth and ActualHeight only
            // show the new size after the next layout pass.
            this.Width = double.NaN;
            this.Height = double.NaN;
            this.aktiv = true;

            // Z index 10 (the collapsed value is 5) draws the expanded element above its
            // neighbours.
            Canvas.SetZIndex(this, 10);

            // die letzten Iso Elemente nach links/oben verschieben, 
            // wenn sie über den Rand des Zeichenfelds hinausragen

            var iv = VisualTreeHelper.GetParent(this) as Canvas;

            if (iv == null) return;

            // Max keeps the widest size seen. On the first move ActualWidth may still be the old
            // 24, so the shift may only happen on a later move event.
            this.actualwidth = Math.Max((this).ActualWidth, this.actualwidth);

            var left = Canvas.GetLeft(this);

            // Example: left 300, width 120, canvas 400. Since 420 > 400, left becomes 300 − 120 +
            // 24 = 204, and the right edge stays at 324. On the next move 204 + 120 = 324 ≤ 400,
            // so it does not shift again.
            if ((actualwidth + left) > iv.ActualWidth && actualwidth > 24)
            {
                this.lg.HorizontalAlignment = HorizontalAlignment.Right;
                Canvas.SetLeft(this, left - actualwidth + 24);
            }


            this.actualheight = Math.Max((this).ActualHeight, this.actualheight);

            var top = Canvas.GetTop(this);
            // Unlike the horizontal case, there is no width-above-24 condition here; any overhang
            // at the bottom triggers the upward shift.
            if ((top + actualheight) > iv.ActualHeight)
            {
                this.lg.VerticalAlignment = VerticalAlignment.Bottom;


                Canvas.SetTop(this, top - actualheight + 24);
            }
        }

        private void LayoutControl_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Width = 24;
            this.Height = 24;
            this.aktiv = false;

            Canvas.SetZIndex(this, 5);

            // Right alignment marks a shift done in MouseMove. Adding actualwidth − 24 moves the
            // element back toward where it started.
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
        }


        private void CkCE_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // Edits made while the element is collapsed are ignored.
            if (!this.aktiv) return;

            var position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

            if(position.BalkonTyp != BalconyType.Free) 
            {
                return;
            }

            // Rounding to three decimals means a versatz below 0.0005 counts as zero and is not
            // rewritten.
            if (Math.Round(position.versatz, 3) != 0.0)
            {
                position.versatz = 0.0;
            }

            // The edges are rebuilt around this node before the free position numbers are
            // reassigned.
            Global.mw.SetFreeEdgesAfterNodeChanged(this.nodeID);
            Global.mw.SetPosNrFree();

            // Negating changes the stored value on each accepted edit, as long as it is not zero.
            position.FreeInputChanged = -position.FreeInputChanged;
        }

    }
}
