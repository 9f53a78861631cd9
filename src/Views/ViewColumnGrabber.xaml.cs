/*
 * Provides a small grab handle for one column on the free-form drawing canvas. A left press makes
 * the column at index ID of the position's free column list the main window's current column and
 * selects its grid row. It also sets columnMooving, stores the press point in metres and adds a
 * catch ellipse and a coordinate text centred on the cursor. A left release clears columnMooving
 * and removes the ellipse again. The press writes to the grabber stored on the selected column,
 * not necessarily to this instance.
 */
namespace IsoDesign.Views
{
    using IsoDesign;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using DevExpress.Xpf.Grid;
    using IsoDesign.Data;

    public partial class ViewColumnGrabber : UserControl
    {
        /// <summary>
        /// Static sizes are shared by every grabber. The ellipse initializer reads elliDiameter
        /// when each instance is created.
        /// </summary>
        public static double elliDiameter = 12;
        public static double grabberDiameter = 12;

        MainWindow mainWindow = Global.mw;
        /// <summary>
        /// The position is read once, when the control is constructed. A later change of the
        /// current position is not seen here.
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

        /// <summary>
        /// Set on press and used on release. A release without an earlier press reaches a null
        /// _col, which the catch there absorbs.
        /// </summary>
        Column _col;

        public System.Windows.Point grabStartPoint;
        public System.Windows.Point grabEndPoint;
        public System.Windows.Point catchPoint;

        public TextBlock koordinates = new TextBlock()
        { Foreground = Const.farbePelteNexGreen };

        public ViewColumnGrabber()
        {
            this.InitializeComponent();
            this.Width = ViewColumnGrabber.grabberDiameter;
            this.Height = ViewColumnGrabber.grabberDiameter;

            Panel.SetZIndex(this, 2);
        }

        private void Elli_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

            try
            {
                
                // An ID outside ColumnListFree throws before columnMooving is set, and the outer
                // catch swallows the exception.
                this.mainWindow.currentColumn = position.ColumnListFree[ID];
                this.mainWindow.gridColumns.SelectItem(ID);
                _col = this.mainWindow.currentColumn;

                
                this.mainWindow.columnMooving = true;

                this.meterToPix = this.mainWindow.meterToPix;
                Canvas c = this.mainWindow.ZeichenfeldFree;

                // Maus-Position auf dem Zeichenfeld abfragen
                var mousePosX = e.GetPosition(c).X;
                // Example: cursor at (150, 90) with meterToPix 100 gives a start point of (1.5,
                // 0.9) m. The ellipse's left and top are then 144 and 84, centring it on the
                // cursor.
                var mousePosY = e.GetPosition(c).Y;

                // Platzierung des Ellipsen-Symbols

                _col.columnGrabber.grabStartPoint.X = mousePosX / meterToPix;
                _col.columnGrabber.grabStartPoint.Y = mousePosY / meterToPix;
                Canvas.SetLeft(_col.columnGrabber.catchElli, mousePosX - elliDiameter / 2);

                Canvas.SetTop(_col.columnGrabber.catchElli, mousePosY - elliDiameter / 2);

                //im Zeichenfeld wird die Ellipse mit den Koordianten angezeigt, wenn das Maus <Verschiebe> Event aktiv ist

                try
                {
                    // Adding an element that already has a parent throws. The inner catch keeps a
                    // repeated press from undoing the selection work above.
                    c.Children.Add(_col.columnGrabber.catchElli);
                    c.Children.Add(_col.columnGrabber.koordinates);
                }
                catch { }


            }
            catch { }


        }


        private void Elli_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Canvas c = this.mainWindow.ZeichenfeldFree;
            // The flag is cleared before the removal, so it is reset even if removing the ellipse
            // fails.
            this.mainWindow.columnMooving = false;
            try { c.Children.Remove(_col.columnGrabber.catchElli); }
            catch { }
        }



    }
}
