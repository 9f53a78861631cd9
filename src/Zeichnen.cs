using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using IsoDesign.Data;
using IsoDesign.Views;
using static IsoDesign.Data.Const;

/// <summary>
/// Beinhaltet die Funktionen für das Zeichnen der Systemskizze auf das Interface des MainWindow.
/// </summary>
namespace IsoDesign
{
    /// <summary>
    /// Beinhaltet die Funktionen für das Zeichnen der Systemskizze auf das Interface des MainWindow.
    /// </summary>
    public partial class Zeichnen
    {
        #region Fields

        /// <summary>
        /// Relative Lage des Kurzauflagers im Element an der Kante 1 gegenüber der Kante 3
        /// gemessen vom langen Auflager in [0..1].
        /// </summary>
        public Point OffsetKurzAuflagerL1 = new Point(0.5, 0.0);
        /// <summary>
        /// Relative Lage des Kurzauflagers im Element an der Kante 2 gegenüber der Kante 4
        /// gemessen vom langen Auflager in [0..1].
        /// </summary>
        public Point OffsetKurzAuflagerL2 = new Point(0.0, 0.0);
        /// <summary>
        /// Relative Lage des Kurzauflagers im Element an der Kante 3 gegenüber der Kante 1,
        /// gemessen vom langen Auflager in [0..1].
        /// </summary>
        public Point OffsetKurzAuflagerL3 = new Point(0.5, 0.0);
        /// <summary>
        /// Relative Lage des Kurzauflagers im Element an der Kante 1 gegenüber der Kante 3
        /// gemessen vom langen Auflager in [0..1].
        /// </summary>
        public Point OffsetKurzAuflagerR1 = new Point(0.5, 0.0);
        /// <summary>
        /// Relative Lage des Kurzauflagers im Element an der Kante 2 gegenüber der Kante 4
        /// gemessen vom langen Auflager in [0..1].
        /// </summary>
        public Point OffsetKurzAuflagerR2 = new Point(0.0, 0.0);
        /// <summary>
        /// Relative Lage des Kurzauflagers im Element an der Kante 3 gegenüber der Kante 1,
        /// gemessen vom langen Auflager in [0..1].
        /// </summary>
        public Point OffsetKurzAuflagerR3 = new Point(0.5, 0.0);
        /// <summary>
        /// Horizontaler Abstand einer Position von links, konstant [cm].
        /// </summary>
        public double offsetLeft;
        /// <summary>
        /// Vertikaler Abstand einer Position von oben, konstant [cm].
        /// </summary>
        public double offsetTop;
        /// <summary>
        /// Mindestentfernung der äußeren Kanten eines Freibalkons zum beschriebenen Bild.
        /// </summary>
        private const double randabstandFree = 0.8;
        /// <summary>
        /// Abstand der Systemskizze vom Rand des Papiers für den Ausdruck.
        /// </summary>
        public const double abstandPrint = 0.5;

        #endregion

        #region Properties

        /// <summary>
        /// Mutterfenster der Anwendung.
        /// </summary>
        public MainWindow MainWindow { get; set; }
        /// <summary>
        /// Maßstab für die Umrechnung von Meter in Pixel.
        /// </summary>
        public double meterToPix_
        {
            get
            {
                return MainWindow.meterToPix;
            }
            set
            {
                MainWindow.meterToPix = value;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Bereinigung der Zeichenfläche von alten Skizzen.
        /// </summary>
        /// <param name="canvas">Zeichenfläche</param>
        public void CleanCanvas(Canvas canvas)
        {
            // Walks the children from last to first, so removing a child inside this loop would
            // not shift the indices still to be visited.
            for (int i = canvas.Children.Count - 1; i > -1 ; i--)
            {
                var child = canvas.Children[i];
                // Only the brushes, dash arrays, item sources and image sources are released here.
                // The children stay in the collection until the caller clears it.
                if (child is Polygon)
                {
                    ((Polygon)child).Fill = null;
                    ((Polygon)child).Stroke = null;
                    ((Polygon)child).StrokeDashArray = null;
                }
                else if (child is Ellipse)
                {
                    ((Ellipse)child).Fill = null;
                    ((Ellipse)child).Stroke = null;
                }

                else if (child is Line)
                {
                    ((Line)child).Stroke = null;
                    ((Line)child).StrokeDashArray = null;
                }

                else if (child is Polyline)
                {
                    ((Polyline)child).Stroke = null;
                    ((Polyline)child).StrokeDashArray = null;
                }

                else if (child is DruckLager)
                {
                    ((DruckLager)child).dlRand.Fill = null;
                }

                else if (child is Rectangle)
                {
                    ((Rectangle)child).Fill = null;
                    ((Rectangle)child).Stroke = null;
                }


                else if (child is ViewProductList)
                {
                    ((ViewProductList)child).TragstufenMenue.ItemsSource = null;
                }

                else if (child is ViewCE_Ele)
                {
                    ((ViewCE_Ele)child).image.Source = null;
                }

                child = null;
            }
        }

        /// <summary>
        /// Skizzierung des Systems an der Oberfläche.
        /// </summary>
        /// <param name="canvas">Zeichenfläche</param>
        /// <param name="position">Position</param>
        public void zeichnenSystemOberflaeche(Canvas canvas, IsoPosition_ position)
        {
            // Before the first layout pass ActualHeight and ActualWidth are 0, so the size of the
            // standard drawing field is used in their place.
            double h = canvas.ActualHeight;
            double w = canvas.ActualWidth;
            if (h == 0)
                h = MainWindow.ZeichenfeldStandard.ActualHeight;
            if (w == 0)
                w = MainWindow.ZeichenfeldStandard.ActualWidth;

            CleanCanvas(canvas);
            // The children are cleared only after CleanCanvas has released their brushes and
            // sources, so this order must be kept.
            canvas.Children.Clear();
            var rect = new Rectangle()
            {
                Fill = Const.farbeHintergrund,
                StrokeThickness = 0,
                Stroke = Brushes.Silver,
                Width = w + 8,
                Height = h + 8
            };
            // The background goes in at index 0 so that it lies under every shape drawn later. It
            // is 8 pixels larger than the canvas in each direction so it covers the whole field.
            canvas.Children.Insert(0, rect);

            //Festlegen des Skalierung
            meterToPix_ = 85;
            // The scale is only computed when a height is known. Otherwise the fixed scale of 85
            // pixels per meter set just above is kept.
            if (h > 0) meterToPix_ = GetMassstabSystemOberflaeche(position, Convert.ToInt32(h),
                Convert.ToInt32(w), MainWindow.showSchnitt, true);

            // The font size changes only when the bar's Tag holds a value. Otherwise the last font
            // size is kept.
            if (MainWindow.BarFontSize.Tag != null)
            {
                fontSize = Convert.ToDouble(MainWindow.BarFontSize.Tag);
            }

            //festlegen der Konstanten Offsets
            //links und vertikal mittig bei der Oberfläche als Startposition
            double deltaSchnitt = 50;
            // The floor plan starts vertically centred, for example at 300 pixels on a canvas 600
            // pixels high.
            double deltaGrundriss = h / 2;

            //festlegen der tatsächlichen Offsets als globale Variable

            MainWindow.x0_Grundriss = GetX0(position, MainWindow.showSchnitt, true);
            MainWindow.y0_Grundriss = GetY0(position, h);

            //neuen Zoom wegen Bemaßung berechnen
            if (position.BalkonTyp == BalconyType.Free)
            {
                // For free balconies the zoom changes the scale, and both origins depend on that
                // scale. They are therefore computed again after zooming, so the dimensioning
                // lines still fit.
                meterToPix_ *= MainWindow.zoomFree;
                MainWindow.x0_Grundriss = GetX0(position, MainWindow.showSchnitt, true);
                MainWindow.y0_Grundriss = GetY0(position, h);
            }
            else
            {
                // For the other balcony types the origins stay as computed with the scale before
                // zooming.
                meterToPix_ *= MainWindow.zoom;
            }

            //Drag'n'Drop Verschiebung
            deltaSchnitt += MainWindow.deltaX;
            // Adds the drag-and-drop shift, so the section and the floor plan move together with
            // the mouse.
            deltaGrundriss += MainWindow.deltaY;

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                case BalconyType.Loggia:
                case BalconyType.OutsideCorner:
                case BalconyType.InsideCorner:
                    // The floor-plan origin is shifted only for these four types. A free balcony
                    // keeps the origin computed from its own edges.
                    MainWindow.x0_Grundriss += MainWindow.deltaX;
                    MainWindow.y0_Grundriss += MainWindow.deltaY;
                    break;
                case BalconyType.Free:
                    break;
                default:
                    break;
            }

            //Offset einmalig festlegen
            offsetLeft = deltaSchnitt;
            // The section is drawn relative to these offsets, so they have to be set before
            // Schnitt is called.
            offsetTop = deltaGrundriss;


            // A free balcony never gets a cross section. For the other types the section and its
            // edit fields appear only while showSchnitt is set.
            if (position.BalkonTyp != BalconyType.Free && MainWindow.showSchnitt)
            {
                Schnitt(canvas, position, meterToPix_);
                MainWindow.editsSchnitt.Visibility = Visibility.Visible;
            }
            else
            {
                MainWindow.editsSchnitt.Visibility = Visibility.Collapsed;
            }

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic: MainWindow.editsBasic.Visibility = Visibility.Visible;
                    MainWindow.editsLoggia.Visibility = Visibility.Collapsed;
                    MainWindow.editsInner.Visibility = Visibility.Collapsed;
                    MainWindow.editsOuter.Visibility = Visibility.Collapsed;
                    break;
                case BalconyType.Loggia: MainWindow.editsBasic.Visibility = Visibility.Collapsed;
                    MainWindow.editsLoggia.Visibility = Visibility.Visible;
                    MainWindow.editsInner.Visibility = Visibility.Collapsed;
                    MainWindow.editsOuter.Visibility = Visibility.Collapsed;
                    break;
                case BalconyType.InsideCorner: MainWindow.editsBasic.Visibility = Visibility.Collapsed;
                    MainWindow.editsLoggia.Visibility = Visibility.Collapsed;
                    MainWindow.editsInner.Visibility = Visibility.Visible;
                    MainWindow.editsOuter.Visibility = Visibility.Collapsed;
                    break;
                case BalconyType.OutsideCorner: MainWindow.editsBasic.Visibility = Visibility.Collapsed;
                    MainWindow.editsLoggia.Visibility = Visibility.Collapsed;
                    MainWindow.editsInner.Visibility = Visibility.Collapsed;
                    MainWindow.editsOuter.Visibility = Visibility.Visible;
                    break;
                // A free balcony with fewer than three edges cannot form a surface, so the method
                // returns before drawing a floor plan. The section edit fields have already been
                // collapsed at this point.
                case BalconyType.Free: if (position.FreeEdgeList.Count < 3)
                        return; break;
                default:
                    break;
            }

            //Offset einmalig festlegen
            offsetLeft = MainWindow.x0_Grundriss;
            // The offsets are switched to the floor-plan origin only after the section has been
            // drawn, because both drawings share the same fields.
            offsetTop = MainWindow.y0_Grundriss;
            Grundriss(canvas, position);
        }

        /// <summary>
        /// Draws the sketch for printing. It uses the canvas's set Width and Height instead of the
        /// actual size, and it ignores zoom and drag-and-drop shift. Here the section is always
        /// drawn, unless the balcony is free.
        /// </summary>
        public void zeichnenSystemPrint(Canvas canvas, IsoPosition_ position)
        {

            // Unlike the screen version, this method does not clean the canvas and adds no
            // background rectangle.
            double h = canvas.Height;

            //Festlegen des Skalierung
            meterToPix_ = GetMassstabSystemOberflaeche(position, h, Convert.ToInt32(canvas.Width),
                true, false);
            fontSize = Convert.ToDouble(MainWindow.BarFontSize.Tag);

            //festlegen der Konstanten Offsets
            //links und vertikal mittig bei der Oberfläche als Startposition
            double deltaSchnitt = 50;
            double deltaGrundriss = h / 2;

            //festlegen der tatsächlichen Offsets als globale Variable
            MainWindow.x0_GrundrissPrint = GetX0(position, true, false);
            // Stores the print origins in their own fields, so printing does not change the
            // origins of the screen drawing.
            MainWindow.y0_GrundrissPrint = GetY0(position, h);

            //Offset einmalig festlegen
            offsetLeft = deltaSchnitt;
            offsetTop = deltaGrundriss;

            if (position.BalkonTyp != BalconyType.Free)
            {
                Schnitt(canvas, position, meterToPix_);
            }

            //Offset einmalig festlegen
            offsetLeft = MainWindow.x0_GrundrissPrint;
            // The offsets are switched to the print origin only after the section has been drawn,
            // as in the screen version.
            offsetTop = MainWindow.y0_GrundrissPrint;
            Grundriss(canvas, position);
        }
        #endregion
    }
}
