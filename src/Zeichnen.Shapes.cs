/*
 * Draws structural symbols, load symbols, dimension chains and a result preview onto WPF canvases.
 * Coordinates arrive in meters and are scaled by the class field meterToPix_ and shifted by
 * offsetLeft/offsetTop. The helpers do this in two ways: Linie bakes the offset into the line's
 * own coordinates, while Polygon, Polyline and LastSchnitt scale points through
 * getTransformedPoints and move the shape with Canvas.SetLeft/SetTop. The load symbols draw in
 * green and then attach their value. On MainWindow.ZeichenfeldStandard they reposition an edit box
 * plus a unit label; on a canvas named "ReportCanvas" they add a single text with value and unit
 * instead.
 */
namespace IsoDesign {
  using global::System;
  using global::System.Windows;
  using global::System.Windows.Controls;
  using global::System.Windows.Media;
  using global::System.Windows.Shapes;
  using global::DevExpress.Xpf.Editors;
  using global::IsoDesign.Data;
  using global::IsoDesign.Views;


  public partial class Zeichnen {

    /// <summary>
    /// Rebuilds the preview canvas from scratch, reading MainWindow toggle buttons to choose which
    /// result quantity to draw and how many segments to use. When the result has no elements, only
    /// the background is drawn before SetEleResults runs.
    /// </summary>
    public void zeichnenErgebnisVorschau(Canvas canvas, IsoPosition_ position) {

      // Canvas bereinigen
      double hoehe = canvas.ActualHeight;
      double breite = canvas.ActualWidth;
      // ActualHeight/ActualWidth are 0 before the canvas has been laid out, so the size of the
      // main drawing field is used instead.
      if (hoehe == 0)
        hoehe = MainWindow.ZeichenfeldStandard.ActualHeight;
      if (breite == 0)
        breite = MainWindow.ZeichenfeldStandard.ActualWidth;

      // Eight pixels larger than the canvas so it covers the full area; with StrokeThickness 0 the
      // silver stroke draws nothing.
      Rectangle rectHintergrundVorschau = new Rectangle() {
        Fill = Const.farbeHintergrund,
        StrokeThickness = 0,
        Stroke = Brushes.Silver,
        Width = breite + 8,
        Height = hoehe + 8
      };
      // After clearing, the background is inserted at index 0 so every shape added later is
      // painted on top of it.
      CleanCanvas(canvas);
      canvas.Children.Clear();
      canvas.Children.Insert(0, rectHintergrundVorschau);

      // farbige Vorschau
      int segmentAnzhal = MainWindow.btDrawG.IsChecked == true ? 1 : MainWindow.btDrawQ.IsChecked == true ? 3 : 10;
      bool verformung = false;
      int schnittAria = 0;
      double schnittgroesse = -1000;
      // The defaults (area 0, value -1000) apply when no button in either chain is checked; the
      // two values are passed unchanged to the drawing methods.
      if (MainWindow.btDrawV.IsChecked == true) {
        schnittAria = 0;
        schnittgroesse = 1000;
      } else if (MainWindow.btDrawMy.IsChecked == true) {
        schnittAria = 2;
        schnittgroesse = -1000;
      } else if (MainWindow.btDrawMx.IsChecked == true) {
        schnittAria = 1;
        schnittgroesse = -1000;
      }
      // This chain runs after the section-force chain, so a checked deformation button overwrites
      // the values chosen there and switches to DrawVerformungen.
      if (MainWindow.btDrawFz.IsChecked == true) {
        schnittAria = 0;
        schnittgroesse = -1000;
        verformung = true;
      } else if (MainWindow.btDrawPhiY.IsChecked == true) {
        schnittAria = 1;
        schnittgroesse = 1000;
        verformung = true;
      } else if (MainWindow.btDrawPhiX.IsChecked == true) {
        schnittAria = 2;
        schnittgroesse = 1000;
        verformung = true;
      }

      // Only the finest setting is doubled for deformations, e.g. Fz checked with neither G nor Q
      // gives 10 → 20, while Q with Fz stays at 3.
      segmentAnzhal = verformung && segmentAnzhal == 10 ? 20 : segmentAnzhal;
      // The mesh is drawn first so the result graphics lie above it.
      if (position.FEResult.elementList.Count > 0) {//nur wenn was gerechen wurde überhaupt zeichnen
        DrawMesh(canvas, position);
        if (verformung) {
          DrawVerformungen(canvas, schnittAria, schnittgroesse, segmentAnzhal, position);
        } else {
          DrawSchnittgroessen(canvas, schnittAria, schnittgroesse, segmentAnzhal, position);
        }
      }
      SetEleResults(position);
    }

    /// <summary>
    /// Draws a distributed load in section view as a row of downward arrows from x1 to x2 with
    /// their tips on the level dzInMeter. h comes in pixels and is converted to meters first; the
    /// later label positions multiply it back.
    /// </summary>
    public void LastSchnitt(Canvas canvas, double x1, double x2, double dzInMeter, double h, int staerke, string einheit, TextEdit textBox = null, TextBlock textBlock = null) {
      h = h / meterToPix_;

      // Rounding to 8 digits treats a practically zero height as no load, so no arrows are drawn,
      // but the label and unit are still placed.
      if (Math.Round(h, 8) != 0) {
        // The 20-pixel arrow spacing and 4-pixel head width are converted to meters so they keep
        // their on-screen size at any scale.
        double xStep = 20 / meterToPix_;
        double breiteSpitze = 4 / meterToPix_;
        //Ermitteln der Stabanzahl und Stabbreite, wobei 20 Pixel die Schrittweite vorbesetzt ist!
        int stabAnzahl = Convert.ToInt32(Math.Abs(x2 - x1) / xStep + 1);
        // When x2 < x1 the step becomes negative and the arrows run from x1 toward x2.
        if (stabAnzahl != 1) xStep = (x2 - x1) / (stabAnzahl - 1);
        if (stabAnzahl == 0) stabAnzahl = 1;

        PointCollection[] pointArray = new PointCollection[stabAnzahl];  //PointCollection dynamisch erzeugen
        Polygon[] linien = new Polygon[stabAnzahl];      //Polygon dynamisch erzeugen

        for (int i = 0; i < stabAnzahl; i++)  //Koordinaten setzen
        {
          linien[i] = new Polygon();
          linien[i].StrokeThickness = staerke;
          linien[i].StrokeMiterLimit = 1;
          linien[i].Stroke = Const.farbePelteNexGreen;
          linien[i].HorizontalAlignment = HorizontalAlignment.Left;
          linien[i].VerticalAlignment = VerticalAlignment.Center;

          pointArray[i] = new PointCollection(); // Punktkoordinaten des Polygonzuges
          pointArray[i].Clear(); //sicher ist sicher
          // Each polygon goes from the tail at dzInMeter - h down to the tip, out to both head
          // corners and back to the tip; the head always sits above the tip, so a negative h puts
          // the shaft below the tip.
          pointArray[i].Add(new Point(x1 + i * xStep, dzInMeter - h));
          pointArray[i].Add(new Point(x1 + i * xStep, dzInMeter));
          pointArray[i].Add(new Point(x1 + i * xStep + breiteSpitze / 2, dzInMeter - breiteSpitze));
          pointArray[i].Add(new Point(x1 + i * xStep - breiteSpitze / 2, dzInMeter - breiteSpitze));
          pointArray[i].Add(new Point(x1 + i * xStep, dzInMeter));

          // Only scaled here; the offset is applied through SetLeft/SetTop below.
          linien[i].Points = getTransformedPoints(pointArray[i]);

          Canvas.SetLeft(linien[i], offsetLeft);
          Canvas.SetTop(linien[i], offsetTop);
          canvas.Children.Add(linien[i]);
        }
        // The two horizontal lines join the arrow tips and the arrow tails into the outline of the
        // load area.
        Linie(canvas, x1, dzInMeter, x2, dzInMeter, Const.farbePelteNexGreen, 1, null);
        Linie(canvas, x1, dzInMeter - h, x2, dzInMeter - h, Const.farbePelteNexGreen, 1, null);
      }

      // Reference comparison with the main drawing field. The TextEdit is only positioned and
      // colored here, while a TextBlock is also added as a child.
      if (canvas == MainWindow.ZeichenfeldStandard) {
        // Holds the label's measured width so the unit can be placed after it.
        double eigenbreiteTextBox = 0;
        if (textBox != null) {
          textBox.Background = Const.farbeEditsInGrafik;
          Canvas.SetLeft(textBox, offsetLeft + x2 * meterToPix_ + 10);
          // Math.Max(h, 0.1) keeps the label at least 0.1 m above the load line even for tiny or
          // negative heights.
          Canvas.SetTop(textBox, offsetTop + dzInMeter * meterToPix_ - Math.Max(h, 0.1) * meterToPix_);
          eigenbreiteTextBox = textBox.ActualWidth;
        } else if (textBlock != null) {
          Canvas.SetLeft(textBlock, offsetLeft + x2 * meterToPix_ + 10);
          Canvas.SetTop(textBlock, offsetTop + dzInMeter * meterToPix_ - Math.Max(h, 0.1) * meterToPix_);
          canvas.Children.Add(textBlock);
          eigenbreiteTextBox = textBlock.ActualWidth;
        }


        TextBlock textEinheit = new TextBlock();
        textEinheit.Text = einheit;
        Canvas.SetLeft(textEinheit, offsetLeft + x2 * meterToPix_ + 10 + Math.Max(28, eigenbreiteTextBox)); // da die Textbox min 28 breit ist und sich dann verschiebt
        Canvas.SetTop(textEinheit, offsetTop + dzInMeter * meterToPix_ - Math.Max(h, 0.1) * meterToPix_);
        canvas.Children.Add(textEinheit);
      }

      // In the report, the unit is merged with the displayed value into one text. If both a
      // TextEdit and a TextBlock are given, the TextBlock's text is assigned last and wins; with
      // neither, the text stays empty.
      if (canvas.Name == "ReportCanvas") {
        TextBlock textEinheit = new TextBlock();
        if (textBox != null)
          textEinheit.Text = string.Format("{0} {1}", textBox.DisplayText, einheit);
        if (textBlock != null)
          textEinheit.Text = string.Format("{0} {1}", textBlock.Text, einheit);
        Canvas.SetLeft(textEinheit, offsetLeft + x2 * meterToPix_ + 10);
        Canvas.SetTop(textEinheit, offsetTop + dzInMeter * meterToPix_ - Math.Max(h, 0.1) * meterToPix_);
        canvas.Children.Add(textEinheit);
      } //in reportCanvas wird die Texbox ausgeblendet, ist damit ja schon in canvas eingefügt
    }//ende zeichneLastSchnitt

    /// <summary>
    /// Draws a load in plan view as circles with a diagonal cross, spaced about 30 pixels along the
    /// line from (x1,y1) to (x2,y2), plus the line itself. Unlike LastSchnitt, h is used directly
    /// in meters to lift the label.
    /// </summary>
    public void LastGrundriss(Canvas canvas, double x1, double x2, double y1, double y2, double h, int staerke, TextEdit textBox, string einheit) {

      double xStep = 30 / meterToPix_;
      double xstepGrundriss = 30 / meterToPix_;
      double ystepGrundriss = 30 / meterToPix_;
      double durchmesserKreis = 10; // Pixel!
      // Each cross arm runs from (-k/2,-k/2) to (k/2,k/2) with k = 10/1.41, so its length k·√2 is
      // about 10 px and its ends reach the circle.
      double kreuzPixelLaenge = durchmesserKreis / 1.41;
      double kreuzLaenge = kreuzPixelLaenge / meterToPix_;


      // The count uses the diagonal length. Example with meterToPix_ = 100: a 0.9 m line gives
      // xStep 0.3 m, 0.9/0.3 + 1 = 4 symbols, and the x and y steps become dx/3 and dy/3.
      int stabAnzahl = Convert.ToInt32(Math.Sqrt(Math.Pow(Math.Abs(x2 - x1), 2.0) + Math.Pow(Math.Abs(y2 - y1), 2.0)) / xStep + 1);
      if (stabAnzahl != 1)
        xstepGrundriss = (x2 - x1) / (stabAnzahl - 1);
      if (stabAnzahl != 1)
        ystepGrundriss = (y2 - y1) / (stabAnzahl - 1);
      if (stabAnzahl == 0)
        stabAnzahl = 1;
      // A single symbol gets zero steps, so it sits on (x1,y1).
      if (stabAnzahl == 1)
        xstepGrundriss = 0;
      if (stabAnzahl == 1)
        ystepGrundriss = 0;

      Ellipse[] kreis = new Ellipse[stabAnzahl];
      for (int i = 0; i < stabAnzahl; i++)  //Koordinaten setzen
      {
        kreis[i] = new Ellipse();
        kreis[i].StrokeThickness = staerke;
        kreis[i].Stroke = Const.farbePelteNexGreen;
        kreis[i].Width = durchmesserKreis;
        kreis[i].Height = durchmesserKreis;
        // Subtracting the radius in pixels centres the circle on the point, because SetLeft/SetTop
        // place its top-left corner.
        Canvas.SetLeft(kreis[i], offsetLeft + (x1 + i * xstepGrundriss) * meterToPix_ - durchmesserKreis / 2);
        Canvas.SetTop(kreis[i], offsetTop + (y1 + i * ystepGrundriss) * meterToPix_ - durchmesserKreis / 2);
        canvas.Children.Add(kreis[i]);
        Linie(canvas, x1 + i * xstepGrundriss + kreuzLaenge / 2, y1 + i * ystepGrundriss + kreuzLaenge / 2, x1 + i * xstepGrundriss - kreuzLaenge / 2, y1 + i * ystepGrundriss - kreuzLaenge / 2, Const.farbePelteNexGreen, 1, null);
        Linie(canvas, x1 + i * xstepGrundriss - kreuzLaenge / 2, y1 + i * ystepGrundriss + kreuzLaenge / 2, x1 + i * xstepGrundriss + kreuzLaenge / 2, y1 + i * ystepGrundriss - kreuzLaenge / 2, Const.farbePelteNexGreen, 1, null);
      }

      Linie(canvas, x1, y1, x2, y2, Const.farbePelteNexGreen, 1, null);
      if (textBox != null) {
        if (canvas == MainWindow.ZeichenfeldStandard) {
          textBox.Background = Const.farbeEditsInGrafik;
          // The edit box starts at the line's midpoint and is raised by h meters.
          Canvas.SetLeft(textBox, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_);
          Canvas.SetTop(textBox, offsetTop + ((y1 + y2) / 2 - h) * meterToPix_);

          TextBlock textEinheit = new TextBlock();
          textEinheit.Text = einheit;
          // The unit sits 4 px after the box, and at least 28 px to the right because the box is
          // never narrower than that.
          Canvas.SetLeft(textEinheit, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_ + 4 + Math.Max(28, textBox.ActualWidth));
          Canvas.SetTop(textEinheit, offsetTop + ((y1 + y2) / 2 - h) * meterToPix_);
          canvas.Children.Add(textEinheit);
        }
        if (canvas.Name == "ReportCanvas") {
          TextBlock textEinheit = new TextBlock();
          textEinheit.Text = string.Format("{0} {1}", textBox.DisplayText, einheit);
          Canvas.SetLeft(textEinheit, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_);
          Canvas.SetTop(textEinheit, offsetTop + ((y1 + y2) / 2 - h) * meterToPix_);
          canvas.Children.Add(textEinheit);
        } //in reportCanvas wird die Texbox ausgeblendet, ist damit ja schon in canvas eingefügt
      }
    }//ende LastGrundriss

    /// <summary>
    /// Draws a moment symbol at (y,z) meters as one path: an arc from (-5,0) to (0,5) px, then a
    /// triangle head through (5,2.5), (5,7.5) and back to (0,5). The figure coordinates are
    /// relative to the path's left/top set below.
    /// </summary>
    public void MomentSchnitt(Canvas canvas, double y, double z, int staerke, TextEdit textBox) {
      double diam = 5 * 2;
      double pfeilbreite = 2 * 2;
      double pfeillaenge = 12;
      double winkel = 270.0 / 180 * Math.PI;

      var path = new Path();

      // The path is shifted 4 px right and 12 px up against the point, so the symbol sits beside
      // and above it.
      Canvas.SetLeft(path, offsetLeft + y * meterToPix_ + pfeilbreite); // nicht linksbündig
      Canvas.SetTop(path, offsetTop + z * meterToPix_ - pfeillaenge);

      var myPathGeometry = new PathGeometry();
      var pathFigure = new PathFigure();
      pathFigure.StartPoint = new System.Windows.Point(0 - diam / 2, 0);
      // With isLargeArc true the arc takes the long way between its two end points.
      pathFigure.Segments.Add(new ArcSegment(new System.Windows.Point(0, 0 + diam / 2), new System.Windows.Size(diam, diam), winkel, true, SweepDirection.Clockwise, true));
      LineSegment lineSegment1 = new LineSegment(new System.Windows.Point(diam / 2, diam / 4), true);
      pathFigure.Segments.Add(lineSegment1);
      LineSegment lineSegment2 = new LineSegment(new System.Windows.Point(diam / 2, diam * 3 / 4), true);
      pathFigure.Segments.Add(lineSegment2);
      LineSegment lineSegment3 = new LineSegment(new System.Windows.Point(0, diam / 2), true);
      pathFigure.Segments.Add(lineSegment3);

      myPathGeometry.Figures.Add(pathFigure);

      path.StrokeThickness = staerke;
      path.Stroke = Const.farbePelteNexGreen;
      // The triangular cap shapes the free start of the arc.
      path.StrokeStartLineCap = PenLineCap.Triangle;
      path.Data = myPathGeometry;
      canvas.Children.Add(path);

      if (textBox != null) {
        if (canvas == MainWindow.ZeichenfeldStandard) {
          textBox.Background = Const.farbeEditsInGrafik;
          Canvas.SetLeft(textBox, offsetLeft + y * meterToPix_ + 20);     //-20 damit Bg genau auf der Kurve liegt
          Canvas.SetTop(textBox, offsetTop + z * meterToPix_ - 20);

          TextBlock textEinheit = new TextBlock();
          // The unit is fixed to kNm/m here, unlike the load methods, which take it as a
          // parameter.
          textEinheit.Text = "kNm/m";
          Canvas.SetLeft(textEinheit, offsetLeft + y * meterToPix_ + 20 + 4 + Math.Max(28, textBox.ActualWidth));// -20 damit Bg genau auf der Kurve liegt
          Canvas.SetTop(textEinheit, offsetTop + z * meterToPix_ - 20);
          canvas.Children.Add(textEinheit);
        }
        if (canvas.Name == "ReportCanvas") {
          TextBlock textEinheit = new TextBlock();
          textEinheit.Text = string.Format("{0} {1}", textBox.DisplayText, "kNm/m");
          Canvas.SetLeft(textEinheit, offsetLeft + y * meterToPix_ + 20);
          Canvas.SetTop(textEinheit, offsetTop + z * meterToPix_ - 20);
          canvas.Children.Add(textEinheit);
        } //in reportCanvas wird die Texbox ausgeblendet, ist damit ja schon in canvas eingefügt
      }
    }//Ende MomentSchnitt

    /// <summary>
    /// Adds a filled polygon whose points are given in meters. With hatch set, the plain fill is
    /// replaced by a tiled cross hatch of line color on fill color.
    /// </summary>
    public void Polygon(Canvas canvas, PointCollection points, Brush farbeFill, Brush farbeLine, int staerke, DoubleCollection Strichtyp, string name = "", bool hatch = false) {

      Polygon linie1 = new Polygon() {
        Name = name,
        Fill = farbeFill,
        StrokeMiterLimit = 1,
        StrokeThickness = staerke,
        StrokeDashArray = Strichtyp,
        Stroke = farbeLine,
        HorizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment = VerticalAlignment.Center,
      };
      linie1.Points = getTransformedPoints(points);
      if (hatch) {
        linie1.Fill = hatchDiagonal(farbeFill, farbeLine);
      }
      Canvas.SetLeft(linie1, offsetLeft);
      Canvas.SetTop(linie1, offsetTop);
      canvas.Children.Add(linie1);
    }

    /// <summary>
    /// Returns a new collection with every point scaled from meters to pixels and leaves the input
    /// unchanged; the canvas offset is not added here.
    /// </summary>
    private PointCollection getTransformedPoints(PointCollection points) {
      PointCollection transformedPoints = new PointCollection(); // Umrechnen vom Meter-System ins Pixel-System
      foreach (System.Windows.Point punkt in points) {
        transformedPoints.Add(new System.Windows.Point() { X = punkt.X * meterToPix_, Y = punkt.Y * meterToPix_ });
      }
      return transformedPoints;
    }

    /// <summary>
    /// A 10×10 px grid with the fill as background and both diagonals drawn on it. Tiling it in an
    /// absolute 10 px viewport repeats the cell, so the diagonals join into a continuous
    /// cross-hatch.
    /// </summary>
    private VisualBrush hatchDiagonal(Brush farbeFill, Brush farbeLine) {
      Grid grid = new Grid() {
        Height = 10,
        Width = 10,
        Background = farbeFill
      };
      VisualBrush hatchBrush = new VisualBrush() {
        Viewport = new Rect(0, 0, 10, 10),
        ViewportUnits = BrushMappingMode.Absolute,
        TileMode = TileMode.Tile
      };
      Line line1 = new Line() {
        X1 = 0,
        Y1 = 0,
        X2 = 10,
        Y2 = 10,
        Stroke = farbeLine,
        StrokeThickness = 1 // Strichstärke
      };
      grid.Children.Add(line1);
      Line line2 = new Line() {
        X1 = 0,
        Y1 = 10,
        X2 = 10,
        Y2 = 0,
        Stroke = farbeLine,
        StrokeThickness = 1 // Strichstärke
      };
      grid.Children.Add(line2);
      hatchBrush.Visual = grid;
      return hatchBrush;
    }

    /// <summary>
    /// Adds an open polyline from meter points; only the scaled copy is kept, and the offset comes
    /// from SetLeft/SetTop.
    /// </summary>
    public void Polyline(Canvas canvas, PointCollection points, Brush farbeLine, int staerke, DoubleCollection Strichtyp, double transform = 1) {
      //Umstellung auf meter
      Polyline polylinie1 = new Polyline();

      polylinie1.StrokeThickness = staerke;
      polylinie1.StrokeDashArray = Strichtyp;
      polylinie1.Points = points;
      polylinie1.Points = getTransformedPoints(points);
      polylinie1.Stroke = farbeLine;
      polylinie1.HorizontalAlignment = HorizontalAlignment.Left;
      polylinie1.VerticalAlignment = VerticalAlignment.Center;
      Canvas.SetLeft(polylinie1, offsetLeft);
      Canvas.SetTop(polylinie1, offsetTop);
      canvas.Children.Add(polylinie1);
    }//ende Polylinie

    /// <summary>
    /// Converts both end points to canvas pixels with the offset included, so the Line stays at the
    /// canvas origin and its own coordinates equal canvas coordinates.
    /// </summary>
    public void Linie(Canvas canvas, double x1, double y1, double x2, double y2, SolidColorBrush farbeLine, int staerke, DoubleCollection Strichtyp) {
      Line linie1 = new Line {
        X1 = offsetLeft + x1 * meterToPix_,
        X2 = offsetLeft + x2 * meterToPix_,
        Y1 = offsetTop + y1 * meterToPix_,
        Y2 = offsetTop + y2 * meterToPix_,
        HorizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment = VerticalAlignment.Center,
        Stroke = farbeLine,
        StrokeDashArray = Strichtyp,
        StrokeThickness = staerke
      };
      canvas.Children.Add(linie1);
    }
    /// <summary>
    /// Same as above, but fills a caller-supplied Line, so the caller can still set properties such
    /// as RenderTransform after it is on the canvas.
    /// </summary>
    public void Linie(Canvas canvas, double x1, double y1, double x2, double y2, SolidColorBrush farbeLine, int staerke, DoubleCollection Strichtyp, Line line) {
      line.X1 = offsetLeft + x1 * meterToPix_;
      line.X2 = offsetLeft + x2 * meterToPix_;
      line.Y1 = offsetTop + y1 * meterToPix_;
      line.Y2 = offsetTop + y2 * meterToPix_;

      line.HorizontalAlignment = HorizontalAlignment.Left;
      line.VerticalAlignment = VerticalAlignment.Center;
      line.Stroke = farbeLine;
      line.StrokeDashArray = Strichtyp;
      line.StrokeThickness = staerke;

      canvas.Children.Add(line);
    }
    /// <summary>
    /// Draws an ellipse whose size b × h is given in meters, centred on (x1,y1), with the fill
    /// always set to Const.farbePolCon.
    /// </summary>
    public void Stuetze(Canvas canvas, double x1, double y1, double h, double b, SolidColorBrush farbeLine, int staerke, DoubleCollection Strichtyp) {
      Ellipse linie1 = new Ellipse {
        Width = b * meterToPix_,
        Height = h * meterToPix_,
        HorizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment = VerticalAlignment.Center,
        StrokeThickness = staerke,
        Fill = Const.farbePolCon
      };

      Canvas.SetLeft(linie1, offsetLeft + x1 * meterToPix_ - linie1.Width / 2);
      Canvas.SetTop(linie1, offsetTop + y1 * meterToPix_ - linie1.Height / 2);
      canvas.Children.Add(linie1);
    }


    /// <summary>
    /// Unlike Stuetze, h and b are used as pixel sizes without scaling, so the circle keeps its
    /// screen size at any scale; it is centred on the scaled point.
    /// </summary>
    public void Kreis(Canvas canvas, double x1, double y1, double h, double b, SolidColorBrush farbeLine, int staerke, DoubleCollection Strichtyp) {
      Ellipse linie1 = new Ellipse {
        Stroke = farbeLine,
        StrokeDashArray = Strichtyp,
        Width = b,
        Height = h,
        HorizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment = VerticalAlignment.Center,
        StrokeThickness = staerke
      };
      Canvas.SetLeft(linie1, offsetLeft + x1 * meterToPix_ - linie1.Width / 2);
      Canvas.SetTop(linie1, offsetTop + y1 * meterToPix_ - linie1.Height / 2);
      canvas.Children.Add(linie1);
    }
    /// <summary>
    /// Draws an editable dimension for the segment (x1,y1)–(x2,y2). It builds the dimension as a
    /// horizontal line of the segment's length, 60 px above the start, then rotates every part
    /// around the start point to follow the segment.
    /// </summary>
    public void Masskette_Edit(Canvas canvas, double x1, double x2, double y1, double y2, double deltax, double deltay, MassBoxEleList textEdit) {
      IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;


      RotateTransform myRotateTransform = new RotateTransform();
      Vector X = new Vector(1, 0);
      Vector V = new Vector(x2 - x1, y2 - y1);
      // Vector.AngleBetween returns signed degrees. Example: (0,0)→(0,2) gives 90°, and because
      // screen y points down the horizontal line turns to point downward.
      double angle = Vector.AngleBetween(X, V);

      myRotateTransform.Angle = angle;
      // The rotation centre is the start point in canvas pixels; this matches the line coordinates
      // only because Linie includes the offset in them.
      myRotateTransform.CenterX = offsetLeft + x1 * meterToPix_;
      myRotateTransform.CenterY = offsetTop + y1 * meterToPix_;

      // lastAbstand is in pixels and is divided by meterToPix_ wherever it offsets meter
      // coordinates; stichl is the 3 px tick size in meters.
      double lastAbstand = 60;
      double stichl = 3 / meterToPix_;

      // deltay shifts the box sideways and deltax shifts it vertically, each by 60 px, with a
      // fixed 20 px lift; deltay is also added once more as plain pixels to the top.
      Canvas.SetLeft(textEdit, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_ - 0 + deltay * lastAbstand);
      Canvas.SetTop(textEdit, offsetTop + (y1 + (y2 - y1) / 2) * meterToPix_ + deltay - 20 - deltax * lastAbstand);


      // For a zero-length segment nothing is added, so the edit stays off the canvas even though
      // it was positioned.
      if (V.Length > 0) { //nur wenn wirklich inh alt sein soll auch anzeigen
        textEdit.TextEdit.Width = double.NaN;
        // The shown value is the length in meters multiplied by the position's length-unit factor.
        textEdit.TextEdit.EditValue = V.Length * position.laengenEinheitWert;
        textEdit.TextEdit.Background = Const.farbeEditsInGrafik;
        canvas.Children.Add(textEdit);


        Line line = new Line();
        // The main line overshoots both ends by one tick size.
        Linie(canvas, x1 - stichl, y1 - lastAbstand / meterToPix_, x1 + V.Length + stichl, y1 - lastAbstand / meterToPix_, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        // The short vertical tick marks the start, reaching 1.5 tick sizes (4.5 px) above and
        // below the line.
        Linie(canvas, x1, y1 - lastAbstand / meterToPix_ + 1.5 * stichl, x1, y1 - lastAbstand / meterToPix_ - 1.5 * stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        // The diagonal slash across the start is the usual dimension tick; the two lines after it
        // repeat tick and slash at the end.
        Linie(canvas, x1 - stichl, y1 - lastAbstand / meterToPix_ + stichl, x1 + stichl, y1 - lastAbstand / meterToPix_ - stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        Linie(canvas, x1 + V.Length, y1 - lastAbstand / meterToPix_ + 1.5 * stichl, x1 + V.Length, y1 - lastAbstand / meterToPix_ - 1.5 * stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        Linie(canvas, x1 + V.Length - stichl, y1 - lastAbstand / meterToPix_ + stichl, x1 + V.Length + stichl, y1 - lastAbstand / meterToPix_ - stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;
      }
    }

    /// <summary>
    /// Draws the same rotated dimension as Masskette_Edit, but with a read-only TextBlock created
    /// here. Its text is the meter length rounded to two decimals, without the unit factor, and
    /// only the lines are rotated, not the text.
    /// </summary>
    public void Masskette_Textblock(Canvas canvas, double x1, double x2, double y1, double y2, double deltax, double deltay) {
      TextBlock textEdit = new TextBlock();


      RotateTransform myRotateTransform = new RotateTransform();
      Vector X = new Vector(1, 0);
      Vector V = new Vector(x2 - x1, y2 - y1);
      // ToString uses the current culture, so the decimal separator follows the system settings.
      textEdit.Text = Math.Round(V.Length, 2).ToString();
      double angle = Vector.AngleBetween(X, V);

      myRotateTransform.Angle = angle;
      myRotateTransform.CenterX = offsetLeft + x1 * meterToPix_;
      myRotateTransform.CenterY = offsetTop + y1 * meterToPix_;

      double stichl = 3 / meterToPix_;
      double lastAbstand = 60;

      Canvas.SetLeft(textEdit, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_ - 0 + deltay * 60);
      Canvas.SetTop(textEdit, offsetTop + (y1 + (y2 - y1) / 2) * meterToPix_ + deltay - 20 - deltax * 60);


      if (V.Length > 0) { //nur wenn wirklich inh alt sein soll auch anzeigen
        textEdit.Width = double.NaN;
        canvas.Children.Add(textEdit);

        Line line = new Line();
        Linie(canvas, x1 - stichl, y1 - lastAbstand / meterToPix_, x1 + V.Length + stichl, y1 - lastAbstand / meterToPix_, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        Linie(canvas, x1, y1 - lastAbstand / meterToPix_ + 1.5 * stichl, x1, y1 - lastAbstand / meterToPix_ - 1.5 * stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        Linie(canvas, x1 - stichl, y1 - lastAbstand / meterToPix_ + stichl, x1 + stichl, y1 - lastAbstand / meterToPix_ - stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        Linie(canvas, x1 + V.Length, y1 - lastAbstand / meterToPix_ + 1.5 * stichl, x1 + V.Length, y1 - lastAbstand / meterToPix_ - 1.5 * stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;

        line = new Line();
        Linie(canvas, x1 + V.Length - stichl, y1 - lastAbstand / meterToPix_ + stichl, x1 + V.Length + stichl, y1 - lastAbstand / meterToPix_ - stichl, Const.farbeMasse, 1, null, line);
        line.RenderTransform = myRotateTransform;
      }
    }
  }

}
