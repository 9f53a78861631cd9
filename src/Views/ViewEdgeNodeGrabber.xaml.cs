/*
 * Provides a small grab handle for one free-form edge node on the drawing canvas. A left press
 * makes the node at index ID of FreeEdgeNodes the main window's current edge node and sets
 * edgeNodeMooving. It then stores the press point in metres and adds this grabber's own catch
 * ellipse and coordinate text to the canvas. A release clears the flag and removes the ellipse.
 * Unlike the column grabber, the ellipse is offset by the plan origin x0_Grundriss and
 * y0_Grundriss.
 */
namespace IsoDesign.Views
{
    using IsoDesign;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using System.Collections.Generic;
    using DevExpress.Xpf.Grid;
    using IsoDesign.Data;

    public partial class ViewEdgeNodeGrabber : UserControl
    {
        public static double elliDiameter = 12;
        public static double grabberDiameter = 12;

        MainWindow mainWindow = Global.mw;
        /// <summary>
        /// The position is read once, when the control is constructed.
        /// </summary>
        IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

        /// <summary>
        /// Pixels per metre, copied from the main window on each press.
        /// </summary>
        double meterToPix;

        public int ID { get; set; }

        public Ellipse catchElli = new Ellipse()
        {
            Width = elliDiameter,
            Height = elliDiameter,
            Stroke = Const.farbePelteNexGreen,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Center,
            StrokeThickness = 1.0
        };

        public System.Windows.Point grabStartPoint;
        public System.Windows.Point grabEndPoint;
        public System.Windows.Point catchPoint;

        public TextBlock koordinates = new TextBlock()
        { Foreground = Const.farbePelteNexGreen };

        public ViewEdgeNodeGrabber()
        {
            this.InitializeComponent();
            this.Width = ViewEdgeNodeGrabber.grabberDiameter;
            this.Height = ViewEdgeNodeGrabber.grabberDiameter;

            Panel.SetZIndex(this, 2);
        }

        private void Elli_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
                    // There is no surrounding try, so an ID outside FreeEdgeNodes throws out of
                    // the handler before edgeNodeMooving is set.
                    this.mainWindow.currentEdgeNode = position.FreeEdgeNodes[ID];
                
                this.mainWindow.edgeNodeMooving = true;

                this.meterToPix = this.mainWindow.meterToPix;
                Canvas c = this.mainWindow.ZeichenfeldFree;

                // Maus-Position auf dem Zeichenfeld abfragen
                var mousePosX = e.GetPosition(c).X;
                var mousePosY = e.GetPosition(c).Y;

                // Platzierung des Ellipsen-Symbols

                grabStartPoint.X = mousePosX / meterToPix;
                // Dividing by meterToPix converts pixels to metres. For example, 250 px at 100
                // px/m gives 2.5 m.
                grabStartPoint.Y = mousePosY / meterToPix;
                // The ellipse is placed at the plan origin plus the cursor position, minus half
                // its diameter, so that it is centred.
                Canvas.SetLeft(catchElli, mainWindow.x0_Grundriss + mousePosX - elliDiameter / 2);

                Canvas.SetTop(catchElli, mainWindow.y0_Grundriss + mousePosY - elliDiameter / 2);

                //im Zeichenfeld wird die Ellipse mit den Koordianten angezeigt, wenn das Maus <Verschiebe> Event aktiv ist

                try
                {
                    // A second Add of an element that already has a parent throws; the catch
                    // swallows that.
                    c.Children.Add(catchElli);
                    c.Children.Add(koordinates);
                }
                catch { }
        }


        private void Elli_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Canvas c = this.mainWindow.ZeichenfeldFree;
            // The flag is cleared before the removal, so it is reset even if removing the ellipse
            // fails.
            this.mainWindow.edgeNodeMooving = false;
            try { c.Children.Remove(catchElli); }
            catch { }
        }



    }
}
