/*
 * Draws support-force and support-moment distributions of a balcony structure onto a WPF canvas
 * from its finite element results, writes a text line of design results per element, and provides
 * point lookup, polygon area, segment intersection and drawing-scale helpers. drawEleForces walks
 * every bearing segment of each clamped or hinged element, converts per-node results into
 * per-length values, chooses what to show by `lastfall`, and draws trapezoid polygons with value
 * labels. For `lastfall == 10` it also overlays the minimum envelope, the resistance lines and
 * dimension chains. All placement goes through the shared fields `meterToPix_`, `offsetLeft`,
 * `offsetTop`, `fontSize` and `randabstandFree`, so `meterToPix_` must be set before drawing.
 * GetMassstabSystemOberflaeche derives the scale that fits a layout into a given canvas size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using SharpFELib;
using DevExpress.Xpf.Printing;
using DevExpress.Utils;
using DevExpress.Xpf.Core;


namespace IsoDesign {
    public partial class Zeichnen {

        /// <summary>
        /// main function to draw the whole shape of the structural element
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="ergebnis"></param>
        /// <param name="Einheit"></param>
        /// <param name="scale"></param>
        /// <param name="lastfall"></param>
        /// <param name="position"></param>
        private void drawEleForces(Canvas canvas, int ergebnis, double Einheit, double scale, int lastfall, IsoPosition_ position) {

            // With a zero meter-to-pixel factor every label font size and position would collapse
            // to zero, so nothing is drawn at all, not even the resistance lines of `lastfall ==
            // 10`.
            if (meterToPix_ == 0) {
                return;
            }

            // read out the given structural elements
            var eleLists = new List<List<IsoElementInfo>>();
            // FillEleLists fills the outer list with groups of elements for this position; the
            // drawing below visits every element of every group.
            Calc.FillEleLists(eleLists, position);
            // These hold the values shown at the start node (qMod) and the end node (qMod2) of the
            // current bearing segment; they are declared outside the loops, so they keep the last
            // segment's values.
            double qMod = 0; // max Force
            double qMod2 = 0; // min Force
            // Start-node contributions are resultantMomentX, X3, X5 and XMax, taken from load case
            // results 0, 1, 2 and 3; the end-node counterparts are X2, X4, Y5 and YMax, whatever
            // their names suggest.
            double resultantMomentX = 0;  // contribute to resultant moment | global
            double resultantMomentX2 = 0;  // contribute to resultant moment | global
            double resultantMomentX3 = 0;  // contribute to resultant moment | global
            double resultantMomentX4 = 0;  // contribute to resultant moment | global
            double resultantMomentX5 = 0;  // contribute to resultant moment | global
            double resultantMomentY5 = 0;  // contribute to resultant moment | global
            double resultantMomentXMax = 0;  // contribute to resultant moment | global
            double resultantMomentYMax = 0;  // contribute to resultant moment | global
            // Design envelope values from Bemessung for start node (XMax2, XMin) and end node
            // (YMax2, YMin2); they are used only when lastfall is 10.
            double resultantMomentXMax2 = 0;  // resultant moment max | global
            double resultantMomentYMax2 = 0;  // resultant moment max | global
            double resultantMomentXMin = 0;  // resultant moment min | global
            double resultantMomentYMin2 = 0;  // resultant moment min | global
            var gammaGMax = position.GammaG;
            var gammaQMax = position.GammaQ;

            // the FE-result contains the finite element calculation results for a given load combination
            FEResult feResult = position.FEResult;


            // The incoming scale is reduced by 300 so a force value times scale gives an offset in
            // drawing units; loggias get twice that offset.
            scale = scale / 300;
            if (position.BalkonTyp == BalconyType.Loggia) {
                scale = scale * 2;
            }
            // Value labels are turned by -45°; RotateTransform expects degrees, so the radian
            // value is converted back where it is used.
            double angleRad = -45 * Math.PI / 180; // default angle for drawing = -45°

            bool isTriplex = false;
            // More than three load case results means a fourth result (index 3) exists and is
            // read; otherwise XMax and YMax stay zero for all segments and add nothing to the
            // sums.
            if (feResult.loadcaseResults.Count() > 3) {
                isTriplex = true;
            }

            // drawEleForces many structural elements
            foreach (var mainEleList in eleLists) {
                foreach (var element in mainEleList) {

                    // Short hinged elements outside free balconies are rescaled: 400 divided by
                    // the short element length, times GetScaleLoad divided by 0.4. For example a
                    // length of 200 and a scale load of 0.4 give 2 * 1 = 2.
                    double factor = 1;
                    if (element.isKurzEle && element.randTyp == EdgeType.gelenkig && position.BalkonTyp != BalconyType.Free) {
                        factor = 400 / element.isoTyp.Get_lengthKurzEle(element.querkraftTragstufe);
                        Bemessung bemessung = new Bemessung();
                        factor = factor * bemessung.GetScaleLoad(element, element.querkraftTragstufe, position) / 0.4;
                    }
                    // Only clamped and hinged edges get a force diagram; filler and any other edge
                    // types are skipped here.
                    if (element.randTyp == EdgeType.eingespannt || element.randTyp == EdgeType.gelenkig) {
                        // Each consecutive pair of bearing nodes forms one segment; an element
                        // with fewer than two bearing nodes draws no segment but still reaches the
                        // lastfall 10 block.
                        for (int i = 0; i < element.bearingNodes.Count - 1; i++) {

                            int elementLoad1 = element.bearingNodes[i];
                            int elementLoad2 = element.bearingNodes[i + 1];

                            // Direction of the whole element; its components, with Y negated,
                            // weight the two moment components when a moment result is projected
                            // onto the edge.
                            double vectorX = element.endPoint.X - element.startPoint.X;
                            double vectorY = element.endPoint.Y - element.startPoint.Y;

                            double abs = Math.Pow(Math.Pow(vectorX, 2) + Math.Pow(vectorY, 2), 0.5);
                            double normVectorX = vectorX / abs;
                            double normVectorY = -vectorY / abs;

                            // Shear view: each node force is multiplied by the unit factor and
                            // divided by that node's bearing length, giving a value per length;
                            // for example a force of 6 over a length of 0.5 with Einheit 1 gives
                            // 12.
                            if (ergebnis == 0) {
                                resultantMomentX = element.bearingResults[0].forces[i] * Einheit / element.bearingLengthList[i];
                                resultantMomentX2 = element.bearingResults[0].forces[i + 1] * Einheit / element.bearingLengthList[i + 1];
                                resultantMomentX3 = element.bearingResults[1].forces[i] * Einheit / element.bearingLengthList[i];
                                resultantMomentX4 = element.bearingResults[1].forces[i + 1] * Einheit / element.bearingLengthList[i + 1];
                                resultantMomentX5 = element.bearingResults[2].forces[i] * Einheit / element.bearingLengthList[i];
                                resultantMomentY5 = element.bearingResults[2].forces[i + 1] * Einheit / element.bearingLengthList[i + 1];

                                if (isTriplex) {
                                    resultantMomentXMax = element.bearingResults[3].forces[i] * Einheit / element.bearingLengthList[i];
                                }

                                if (isTriplex) {
                                    resultantMomentYMax = element.bearingResults[3].forces[i + 1] * Einheit / element.bearingLengthList[i + 1];
                                }
                            }
                            // Moment views: momentX is weighted by the negated Y direction and
                            // momentY by the X direction. For an element running along X (vector
                            // 2,0) the weights are 0 and 1, so only momentY counts.
                            if (ergebnis == 1 || ergebnis == 2) {
                                resultantMomentX = element.bearingResults[0].momentX[i] * Einheit / element.bearingLengthList[i] * normVectorY;
                                resultantMomentX2 = element.bearingResults[0].momentX[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorY;
                                resultantMomentX3 = element.bearingResults[1].momentX[i] * Einheit / element.bearingLengthList[i] * normVectorY;
                                resultantMomentX4 = element.bearingResults[1].momentX[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorY;
                                resultantMomentX5 = element.bearingResults[2].momentX[i] * Einheit / element.bearingLengthList[i] * normVectorY;
                                resultantMomentY5 = element.bearingResults[2].momentX[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorY;

                                if (isTriplex) {
                                    resultantMomentXMax = element.bearingResults[3].momentX[i] * Einheit / element.bearingLengthList[i] * normVectorY;
                                }

                                if (isTriplex) {
                                    resultantMomentYMax = element.bearingResults[3].momentX[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorY;
                                }

                                resultantMomentX += element.bearingResults[0].momentY[i] * Einheit / element.bearingLengthList[i] * normVectorX;
                                resultantMomentX2 += element.bearingResults[0].momentY[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorX;
                                resultantMomentX3 += element.bearingResults[1].momentY[i] * Einheit / element.bearingLengthList[i] * normVectorX;
                                resultantMomentX4 += element.bearingResults[1].momentY[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorX;
                                resultantMomentX5 += element.bearingResults[2].momentY[i] * Einheit / element.bearingLengthList[i] * normVectorX;
                                resultantMomentY5 += element.bearingResults[2].momentY[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorX;

                                if (isTriplex) {
                                    resultantMomentXMax += element.bearingResults[3].momentY[i] * Einheit / element.bearingLengthList[i] * normVectorX;
                                }

                                if (isTriplex) {
                                    resultantMomentYMax += element.bearingResults[3].momentY[i + 1] * Einheit / element.bearingLengthList[i + 1] * normVectorX;
                                }
                            }
                            // The short-element factor is applied after the projection and before
                            // the design combination, so the envelope below already contains it.
                            resultantMomentX *= factor;
                            resultantMomentX2 *= factor;
                            resultantMomentX3 *= factor;
                            resultantMomentX4 *= factor;
                            resultantMomentX5 *= factor;
                            resultantMomentY5 *= factor;
                            resultantMomentXMax *= factor;
                            resultantMomentYMax *= factor;



                            var bemessung = new Bemessung();

                            // GZT_max and GZT_min combine the four load case contributions of one
                            // node into a design maximum and minimum; this runs for every segment
                            // even when lastfall does not use the result.
                            resultantMomentXMax2 = bemessung.GZT_max(position, resultantMomentX, resultantMomentX3, resultantMomentX5, resultantMomentXMax);
                            resultantMomentYMax2 = bemessung.GZT_max(position, resultantMomentX2, resultantMomentX4, resultantMomentY5, resultantMomentYMax);
                            resultantMomentXMin = bemessung.GZT_min(position, resultantMomentX, resultantMomentX3, resultantMomentX5, resultantMomentXMax);
                            resultantMomentYMin2 = bemessung.GZT_min(position, resultantMomentX2, resultantMomentX4, resultantMomentY5, resultantMomentYMax);


                            #region Results
                            // lastfall 1 shows the sum of results 0 and 1, lastfall 3 the sum of
                            // results 2 and 3, and lastfall 10 the design maximum; the minimum for
                            // 10 is drawn further down.
                            if (lastfall == 1) { // FE results chosen
                                qMod = resultantMomentX + resultantMomentX3;
                                qMod2 = resultantMomentX2 + resultantMomentX4;
                            }
                            if (lastfall == 3) { // FE results chosen
                                qMod = resultantMomentX5 + resultantMomentXMax;
                                qMod2 = resultantMomentY5 + resultantMomentYMax;
                            }
                            if (lastfall == 10) {
                                qMod = resultantMomentXMax2;
                                qMod2 = resultantMomentYMax2;
                            }
                            #endregion

                            #region TextBlocks
                            // Two red labels for the minimum envelope and two plain labels for the
                            // shown values; z-index 3 keeps them above the polygons.
                            var textBlockMaxResult = new TextBlock();
                            textBlockMaxResult.SetValue(Panel.ZIndexProperty, 3);
                            // The font scales with the meter-to-pixel factor; Abs keeps the size
                            // positive if that factor is negative.
                            textBlockMaxResult.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                            textBlockMaxResult.Foreground = System.Windows.Media.Brushes.Red;
                            textBlockMaxResult.RenderTransform = new RotateTransform(angleRad * 180 / Math.PI);
                            var textBlockMaxResult2 = new TextBlock();
                            textBlockMaxResult2.SetValue(Panel.ZIndexProperty, 3);
                            textBlockMaxResult2.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                            textBlockMaxResult2.Foreground = System.Windows.Media.Brushes.Red;
                            textBlockMaxResult2.RenderTransform = new RotateTransform(angleRad * 180 / Math.PI);
                            var textBlock1 = new TextBlock();
                            textBlock1.SetValue(Panel.ZIndexProperty, 3);
                            textBlock1.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                            textBlock1.RenderTransform = new RotateTransform(angleRad * 180 / Math.PI);
                            var textBlock2 = new TextBlock();
                            textBlock2.SetValue(Panel.ZIndexProperty, 3);
                            textBlock2.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                            textBlock2.RenderTransform = new RotateTransform(angleRad * 180 / Math.PI);
                            #endregion

                            #region Calculate
                            double iso1X, iso1Y, iso2X, iso2Y;

                            double draw1X = 0;
                            double draw1Y = 0;
                            double draw3X, draw3Y;

                            double drawPoly1X = 0;
                            double drawPoly1Y = 0;
                            double drawPoly2X2 = 0;

                            // Node coordinates come from the FE result; an unknown node number
                            // yields the point (0,0) through GetPoint's catch.
                            iso1X = GetPoint(feResult, elementLoad1).X;
                            iso1Y = GetPoint(feResult, elementLoad1).Y;
                            iso2X = GetPoint(feResult, elementLoad2).X;
                            iso2Y = GetPoint(feResult, elementLoad2).Y;
                            // For hinged short supports with offsets, indexes 0 and 2 are read, so
                            // a non-empty offset list needs at least three entries.
                            if (element.isKurzEle && element.randTyp == EdgeType.gelenkig && element.bearingNodeOffsetKurzauflager.Count > 0) {
                                // The offsets for nodes i and i+1 are added only when the offset
                                // end heights differ by more than 0.1; smaller differences leave
                                // the FE node heights as they are.
                                if (Math.Abs(iso2Y + element.bearingNodeOffsetKurzauflager[2].Y - iso1Y - element.bearingNodeOffsetKurzauflager[0].Y) > 0.1) {
                                    iso1Y = iso1Y + element.bearingNodeOffsetKurzauflager[i].Y;
                                    iso2Y = iso2Y + element.bearingNodeOffsetKurzauflager[i + 1].Y;
                                }
                            }

                            // An offset point is the node moved by scale*q perpendicular to the
                            // segment: (x - s*q*dy/L, y + s*q*dx/L). For a segment from (0,0) to
                            // (1,0) with s*q = 0.2 the start moves to (0, 0.2).
                            var deltaX = iso2X - iso1X;
                            var deltaY = iso2Y - iso1Y;
                            var targetLenght = Math.Sqrt(Math.Pow((iso2X - iso1X), 2) + Math.Pow((iso2Y - iso1Y), 2));

                            #region Verteilung der Querkraft
                            // A segment is drawn only when both end values are nonzero after
                            // rounding to eight decimals; if either is zero, that segment gets no
                            // polygon or label.
                            if (Math.Round(qMod, 8) != 0 && Math.Round(qMod2, 8) != 0) {

                                // Values above 10 are shown with one decimal and the rest with
                                // two, so 12.345 becomes 12.3 and 4.567 becomes 4.57.
                                int rundung = 2;
                                if (qMod > Math.Abs(10)) {
                                    rundung = 1;
                                }
                                textBlock1.Text = Math.Round(qMod, rundung).ToString();
                                rundung = 2;
                                if (qMod2 > Math.Abs(10)) {
                                    rundung = 1;
                                }
                                textBlock2.Text = Math.Round(qMod2, rundung).ToString();
                                // load
                                draw1X = iso1X - scale * qMod * deltaY / targetLenght;
                                draw1Y = iso1Y + scale * qMod * deltaX / targetLenght;
                                draw3X = iso2X - scale * qMod2 * deltaY / targetLenght;
                                draw3Y = iso2Y + scale * qMod2 * deltaX / targetLenght;

                                // load Para
                                drawPoly1X = iso1X - scale * qMod * deltaY / targetLenght * randabstandFree;
                                // The label anchors use the same perpendicular offset stretched by
                                // randabstandFree, placing the text relative to the diagram edge.
                                drawPoly1Y = iso1Y + scale * qMod * deltaX / targetLenght * randabstandFree;
                                drawPoly2X2 = iso2X - scale * qMod2 * deltaY / targetLenght * randabstandFree;
                                var drawPoly2Y2 = iso2Y + scale * qMod2 * deltaX / targetLenght * randabstandFree;
                                #endregion

                                // Polygon1, draw load distribution - red
                                PointCollection myPointCollection = new PointCollection();
                                // Points run from the start node out to its offset point, across
                                // to the end offset point and back to the end node, so the polygon
                                // is a closed trapezoid on the edge.
                                myPointCollection.Add(new Point(iso1X, iso1Y));
                                myPointCollection.Add(new Point(draw1X, draw1Y));
                                myPointCollection.Add(new Point(draw3X, draw3Y));
                                myPointCollection.Add(new Point(iso2X, iso2Y));
                                Polygon(canvas, myPointCollection, Data.Const.farbeWD, null, 1, null, "", false);

                                // Textblock
                                Canvas.SetLeft(textBlock1, offsetLeft + drawPoly1X * meterToPix_);
                                // Canvas positions are in pixels: the shared offset plus the
                                // drawing coordinate times meterToPix_.
                                Canvas.SetTop(textBlock1, offsetTop + drawPoly1Y * meterToPix_);
                                // Only positive values get a plain label here; negative minimum
                                // values are labelled by the red blocks in the lastfall 10 branch.
                                if (qMod > 0) {
                                    canvas.Children.Add(textBlock1);
                                }
                                Canvas.SetLeft(textBlock2, offsetLeft + drawPoly2X2 * meterToPix_);
                                Canvas.SetTop(textBlock2, offsetTop + drawPoly2Y2 * meterToPix_);
                                if (qMod2 > 0) {
                                    canvas.Children.Add(textBlock2);
                                }
                                // For the design combination the minimum envelope is drawn over
                                // the maximum using the same edge points.
                                if (lastfall == 10) {

                                    qMod = resultantMomentXMin;
                                    qMod2 = resultantMomentYMin2;

                                    rundung = 2;
                                    // Here values below 10, which includes every negative minimum,
                                    // get one decimal and the rest two.
                                    if (qMod < 10) {
                                        rundung = 1;
                                    }
                                    textBlockMaxResult.Text = Math.Round(qMod, rundung).ToString();
                                    rundung = 2;
                                    if (qMod2 < 10) {
                                        rundung = 1;
                                    }
                                    textBlockMaxResult2.Text = Math.Round(qMod2, rundung).ToString();

                                    draw1X = iso1X - scale * qMod * deltaY / targetLenght;
                                    draw1Y = iso1Y + scale * qMod * deltaX / targetLenght;
                                    draw3X = iso2X - scale * qMod2 * deltaY / targetLenght;
                                    draw3Y = iso2Y + scale * qMod2 * deltaX / targetLenght;

                                    PointCollection myPointCollection2 = new PointCollection();
                                    myPointCollection2.Add(new Point(iso1X, iso1Y));
                                    myPointCollection2.Add(new Point(draw1X, draw1Y));
                                    myPointCollection2.Add(new Point(draw3X, draw3Y));
                                    myPointCollection2.Add(new Point(iso2X, iso2Y));
                                    // The minimum trapezoid is filled like the maximum one and
                                    // then outlined with the dashed line style to set it apart.
                                    Polygon(canvas, myPointCollection2, Data.Const.farbeWD, null, 1, null, "", false);
                                    Polyline(canvas, myPointCollection2, Data.Const.farbePelteNexGreen, 1, Data.Const.strichtyp);

                                    // The red labels reuse the anchors computed from the maximum
                                    // values, so they sit where the maximum labels would.
                                    Canvas.SetLeft(textBlockMaxResult, offsetLeft + drawPoly1X * meterToPix_);
                                    Canvas.SetTop(textBlockMaxResult, offsetTop + drawPoly1Y * meterToPix_);

                                    // Only negative minimum values are labelled.
                                    if (qMod < 0) {
                                        canvas.Children.Add(textBlockMaxResult);
                                    }
                                    Canvas.SetLeft(textBlockMaxResult2, offsetLeft + drawPoly2X2 * meterToPix_);
                                    Canvas.SetTop(textBlockMaxResult2, offsetTop + drawPoly2Y2 * meterToPix_);

                                    if (qMod2 < 0) {
                                        canvas.Children.Add(textBlockMaxResult2);
                                    }
                                }

                                // Polyline Balkenlinien - blau...
                                Polyline(canvas, myPointCollection, Data.Const.farbePelteNexGreen, 1, null);
                            }
                            #endregion
                        }
                        // After all segments of an element, the design combination also draws the
                        // resistance of the whole element and its dimensions.
                        if (lastfall == 10) {

                            // Draw the max values

                            var textblockMaxResult = new TextBlock();
                            // These labels are bold, in the outline colour and unrotated.
                            textblockMaxResult.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                            textblockMaxResult.FontFamily = MainWindow.frutiBold;
                            textblockMaxResult.Foreground = Data.Const.farbePelteNexGreen;
                            // The angle evaluates to zero, so the transform leaves the text
                            // horizontal.
                            textblockMaxResult.RenderTransform = new RotateTransform(0 * Math.PI / 180);

                            var textblockMaxResult2 = new TextBlock();
                            textblockMaxResult2.FontSize = Math.Abs(fontSize / 200 * meterToPix_);
                            textblockMaxResult2.FontFamily = MainWindow.frutiBold;
                            textblockMaxResult2.Foreground = Data.Const.farbePelteNexGreen;
                            textblockMaxResult2.RenderTransform = new RotateTransform(0 * Math.PI / 180);

                            double vergleichswert = 0;
                            double vergleichswert2 = 0;
                            // Shear view compares against the shear resistances and moment views
                            // against the moment resistances; any other ergebnis leaves both at
                            // zero, so neither resistance line is drawn.
                            switch (ergebnis) {
                                case 0:
                                    vergleichswert = element.vRd_GZT_max;
                                    vergleichswert2 = element.vRd_GZT_min;
                                    break;
                                case 1:
                                case 2:
                                    vergleichswert = element.mRd_GZT_max;
                                    vergleichswert2 = element.mRd_GZT_min;
                                    break;
                            }

                            double iso1X, iso1Y, iso2X, iso2Y;
                            double draw1X = 0;
                            double draw1Y = 0;
                            double draw2X = 0;
                            double draw2Y = 0;
                            double draw3X = 0;
                            double draw3Y = 0;
                            double draw3X2 = 0;
                            double draw3Y2 = 0;



                            // The resistance line spans the whole element from its start to its
                            // end point rather than individual FE nodes.
                            iso1X = element.startPoint.X;
                            iso1Y = element.startPoint.Y;
                            iso2X = element.endPoint.X;
                            iso2Y = element.endPoint.Y;
                            // bei Kurzauflagern Höhenunterschiede der Kurzauflager berücksichtigen
                            if (element.isKurzEle && element.randTyp == EdgeType.gelenkig && element.bearingNodeOffsetKurzauflager.Count() > 0) {
                                // Unlike the segment loop, only offsets 0 and 2 (the outer
                                // supports) are applied here.
                                if (Math.Abs(iso2Y + element.bearingNodeOffsetKurzauflager[2].Y - iso1Y - element.bearingNodeOffsetKurzauflager[0].Y) > 0.1) {
                                    iso1Y = iso1Y + element.bearingNodeOffsetKurzauflager[0].Y;
                                    iso2Y = iso2Y + element.bearingNodeOffsetKurzauflager[2].Y;
                                }
                            }
                            var deltaX = iso2X - iso1X;
                            var deltaY = iso2Y - iso1Y;
                            var targetLenght = Math.Sqrt(Math.Pow((iso2X - iso1X), 2) + Math.Pow((iso2Y - iso1Y), 2));

                            // The sign of each delta (-1, 0 or 1) chooses the side for the
                            // dimension chain; for deltaX = -2.5 the result is -1, so the
                            // horizontal chain is shifted by +40.
                            double orientierungX = 0;
                            double orientierungY = 0;
                            if (deltaX != 0) {
                                orientierungX = Math.Round((deltaX) / Math.Abs(deltaX), 0);
                            }

                            if (deltaY != 0) {
                                orientierungY = Math.Round(deltaY / Math.Abs(deltaY), 0);
                            }

                            // Dimension text is rounded to three decimals and then formatted with
                            // two, so a length of 2.4567 shows as "2.46".
                            MassketteH(canvas, iso1X, iso2X, iso1Y, 0, -40 * orientierungX, Math.Round(Math.Abs(iso2X - iso1X), 3).ToString("0.00"));
                            MassketteV(canvas, iso1Y, iso2Y, iso1X, 40 * orientierungY, 0, Math.Round(Math.Abs(iso2Y - iso1Y), 3).ToString("0.00"));


                            #region Querkraft
                            //Zeichne max Result
                            if (vergleichswert > 0) {
                                // Short hinged supports scale the resistance line: outside free
                                // balconies by GetScaleLoad / 0.4 divided by the drawn length, on
                                // free balconies by 1 / element length; other elements keep 1.
                                var scaleFactor = 1.0;
                                if (element.isKurzEle && element.randTyp == EdgeType.gelenkig) {
                                    if (position.BalkonTyp != BalconyType.Free) {
                                        var bemessung = new Bemessung();
                                        scaleFactor = bemessung.GetScaleLoad(element, element.querkraftTragstufe, position) / 0.4 / targetLenght;
                                    } else {
                                        scaleFactor = 1.0 / element.length;
                                    }
                                }

                                // The maximum resistance line is the element edge moved
                                // perpendicular by scale * resistance * scaleFactor, using the
                                // same formula as the force diagram.
                                draw1X = iso1X - scale * vergleichswert * deltaY / targetLenght * scaleFactor;
                                draw1Y = iso1Y + scale * vergleichswert * deltaX / targetLenght * scaleFactor;
                                draw2X = iso2X - scale * vergleichswert * deltaY / targetLenght * scaleFactor;
                                draw2Y = iso2Y + scale * vergleichswert * deltaX / targetLenght * scaleFactor;

                                // Points 1.4 times further out are not drawn; their midpoint
                                // serves as the anchor for the print label.
                                draw3X = iso1X - scale * vergleichswert * deltaY / targetLenght * scaleFactor * 1.4;
                                draw3Y = iso1Y + scale * vergleichswert * deltaX / targetLenght * scaleFactor * 1.4;
                                draw3X2 = iso2X - scale * vergleichswert * deltaY / targetLenght * scaleFactor * 1.4;
                                draw3Y2 = iso2Y + scale * vergleichswert * deltaX / targetLenght * scaleFactor * 1.4;

                                // One decimal; short hinged supports add " kN" because their
                                // resistance is a total and not a value per length.
                                textblockMaxResult.Text = Math.Round(vergleichswert, 1).ToString();
                                if (element.isKurzEle && element.randTyp == EdgeType.gelenkig) {
                                    textblockMaxResult.Text += " kN";
                                }

                                PointCollection myPointCollection = new PointCollection();
                                myPointCollection.Add(new Point(iso1X, iso1Y));
                                myPointCollection.Add(new Point(draw1X, draw1Y));
                                myPointCollection.Add(new Point(draw2X, draw2Y));
                                myPointCollection.Add(new Point(iso2X, iso2Y));
                                // Open dashed polyline rather than a filled polygon, so the
                                // resistance stays visible over the force diagram.
                                Polyline(canvas, myPointCollection, Data.Const.farbePelteNexGreen, 2, Data.Const.strichtypRd);
                                // The label is shifted from the first offset point by 12 and 30
                                // pixels scaled by the element direction over its drawing length,
                                // moving it off the line.
                                Canvas.SetLeft(textblockMaxResult, offsetLeft + myPointCollection[1].X * meterToPix_ - 10 + 12 * deltaY / element.drawLength);
                                Canvas.SetTop(textblockMaxResult, offsetTop + myPointCollection[1].Y * meterToPix_ + 30 * deltaX / element.drawLength);
                                canvas.Children.Add(textblockMaxResult);
                            }

                            // The minimum resistance is drawn only when negative and, unlike the
                            // maximum, without scaleFactor.
                            if (vergleichswert2 < 0) {
                                draw1X = iso1X - scale * vergleichswert2 * deltaY / targetLenght;
                                draw1Y = iso1Y + scale * vergleichswert2 * deltaX / targetLenght;
                                draw2X = iso2X - scale * vergleichswert2 * deltaY / targetLenght;
                                draw2Y = iso2Y + scale * vergleichswert2 * deltaX / targetLenght;

                                textblockMaxResult2.Text = Math.Round(vergleichswert2, 1).ToString();

                                PointCollection myPointCollection = new PointCollection();
                                myPointCollection.Add(new Point(iso1X, iso1Y ));
                                myPointCollection.Add(new Point(draw1X, draw1Y ));
                                myPointCollection.Add(new Point(draw2X, draw2Y ));
                                myPointCollection.Add(new Point(iso2X, iso2Y));
                                Polyline(canvas, myPointCollection, Data.Const.farbePelteNexGreen, 2, Data.Const.strichtypRd);
                                // Label offsets are mirrored relative to the maximum label so the
                                // two texts lie on opposite sides.
                                Canvas.SetLeft(textblockMaxResult2, offsetLeft + myPointCollection[1].X * meterToPix_ - 10 - 12 * deltaY / element.drawLength);
                                Canvas.SetTop(textblockMaxResult2, offsetTop + myPointCollection[1].Y * meterToPix_ - 10 * deltaX / element.drawLength);
                                canvas.Children.Add(textblockMaxResult2);
                            }
                            #endregion
                            #region Print
                            // Midpoint of the 1.4-times points; when the maximum resistance is not
                            // positive those points stay zero and the anchor is (0,0).
                            double textMaxDrawPoint = draw3X / 2 + draw3X2 / 2;
                            double textMaxDrawPoint2 = draw3Y / 2 + draw3Y2 / 2;

                            // Position labels for printing are added only on the canvas named
                            // "ReportCanvas", not on screen canvases.
                            if (canvas.Name == "ReportCanvas") {// Printing
                                addPosBezPrintResults(canvas, textMaxDrawPoint, textMaxDrawPoint2, element);
                            }
                            #endregion
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Writes one text row per hinged, clamped or filler element to the result canvas, with its
        /// position marker, name, resistances and utilisation percentages.
        /// </summary>
        private void SetEleResults(IsoPosition_ position) {
            // Any exception ends the listing without a message; rows already added stay on the
            // canvas.
            try {
                // Rows start 20 pixels down and move 22 per element, matching the minimum height
                // of each text block.
                double top = 20;
                int nr = 1;
                var eleLists = new List<List<IsoElementInfo>>();
                Calc.FillEleLists(eleLists, position);
                foreach (var mainEleList in eleLists) {
                    foreach (var element in mainEleList) {
                        // Filler elements appear in this list although drawEleForces draws no
                        // diagram for them.
                        if (element.randTyp == EdgeType.gelenkig || element.randTyp == EdgeType.eingespannt || element.randTyp == EdgeType.filler) {
                            double left = 20;


                            var bemessung = new Bemessung();
                            // The scale load converts the design shear for the utilisation ratios
                            // below and divides the per-length shear resistance.
                            var factor = bemessung.GetScaleLoad(element, element.querkraftTragstufe, position);


                            // The element's own ellipse and number text are placed just left of
                            // the row, the ellipse offset by (-6, -4) so it surrounds the number.
                            element.elliPosBez2.Stroke = Data.Const.farbeMasse;
                            Canvas.SetLeft(element.elliPosBez2, left - 6);
                            Canvas.SetTop(element.elliPosBez2, top - 4);
                            MainWindow.ZeichenfeldErgebnis.Children.Add(element.elliPosBez2);

                            Canvas.SetLeft(element.posBez2, left);
                            Canvas.SetTop(element.posBez2, top);
                            element.posBez2.Text = element.posNr.ToString();
                            MainWindow.ZeichenfeldErgebnis.Children.Add(element.posBez2);

                            string text = element.bezeichnung;

                            // The code of the position's grandparent is passed as an integer to
                            // the fire protection class lookup.
                            int EU1 = (int)position.GetParent().GetParent().Code;
                            int tragstufe = element.momentenTragstufe;
                            int tragstufeV = element.querkraftTragstufe;
                            bool showTip = position.Brandschutz;
                            bool isFertigteil = position.Fertigteil;
                            string wandText = "";
                            // Elements of type IP120_Var get " WD" followed by the wall height
                            // times 1000, rounded to a whole number.
                            if (element.isoTyp is IP120_Var) { wandText = " WD" + Math.Round(position.hWand * 1000, 0).ToString(); }

                            // Ausblenden falls Element nicht bemessen werden kann, wegen zu großem hWand
                            if (element.tragstufenList.Count() > 0) {
                                // The fire class is appended only when fire protection is on and
                                // the element has at least one entry in its tragstufen list.
                                if (showTip) {
                                    text = text + " " + element.isoTyp.Get_BrandschutzKlasse(position.Brandschutz, EU1, tragstufe, tragstufeV);
                                }
                                // Precast split elements get language entry 344 appended, except
                                // with ISOPRO80 or ISOPRO120 insulation.
                                if (isFertigteil && element.isoTyp.isInParts() && position.DaemmungTyp != DampingType.ISOPRO80 && position.DaemmungTyp != DampingType.ISOPRO120) {
                                    text = text + " " + MainWindow.Sprachliste[344];
                                }
                            }

                            text = text + wandText;

                            text = text + ": ";
                            // The text row starts 30 pixels to the right of the position marker,
                            // at 50.
                            left += 30;
                            // Momente
                            if (element.mEd_GZT_max > 0.00001) {
                                // Utilisation is the design moment over the resistance, rounded to
                                // two decimals and then multiplied by 100; 12 over 20 gives 0.6,
                                // shown as 60 %.
                                text = text + "mRd = " + Math.Round(element.mRd_GZT_max, 1) + " kNm/m" + " (" + Math.Round(element.mEd_GZT_max / element.mRd_GZT_max, 2) * 100 + " %)";
                            }

                            // Querkräfte
                            if (element.vEd_GZT_max > 0.00001) {
                                // The separator depends on a nonzero moment resistance, not on
                                // whether the moment part was written.
                                if (element.mRd_GZT_max != 0) {
                                    text = text + "; ";
                                }

                                if (element.isKurzEle && element.randTyp == EdgeType.gelenkig) {
                                    // The short element length is divided by 1000 to give the
                                    // length shown in m.
                                    double elementLength = element.isoTyp.Get_lengthKurzEle(element.querkraftTragstufe) / 1000;
                                    // The total shear resistance is also shown per metre, rounded
                                    // to a whole number with a lower bound of 1; for 30 kN over
                                    // 0.25 m that is 120 kN/m. Negative design shear counts as 0
                                    // in the percentage.
                                    text = text + "vRd = " + Math.Round(element.vRd_GZT_max, 1) + " kN" + " / " + Math.Round(elementLength, 2) + " m = " + Math.Round(Math.Max(element.vRd_GZT_max / elementLength, 1)) + " kN/m" + " (" + Math.Round(Math.Max(element.vEd_GZT_max * factor, 0) / element.vRd_GZT_max, 2) * 100 + " %) ";
                                } else {
                                    // For other elements the resistance is divided by the scale
                                    // load, while the design shear in the ratio is multiplied by
                                    // it.
                                    text = text + "vRd = " + Math.Round(element.vRd_GZT_max / factor, 1) + " kN/m (" + Math.Round(Math.Max(element.vEd_GZT_max * factor, 0) / element.vRd_GZT_max, 2) * 100 + " %)";
                                }

                            }
                            // A minimum design shear below the allowed negative limit adds a
                            // negative shear resistance with its utilisation as an absolute
                            // percentage.
                            if (element.vEd_GZT_min < Data.Const.zulaessigVminus) {
                                text = text + "; vRd = " + Math.Round(element.vRd_GZT_min, 1) + " kN/m" + " (" + Math.Abs(Math.Round(Math.Min(element.vEd_GZT_min, 0) / element.vRd_GZT_min, 2) * 100) + " %)";
                            }
                            // Each row becomes a separate text block; the row counter is advanced
                            // along with the top position.
                            addTextBlock(top, left, text);
                            top += 22;
                            nr += 1;

                            // The product list marker is centred on the element midpoint, shifted
                            // 8 pixels up and left.
                            Canvas.SetLeft(element.productListPos, offsetLeft + ((element.endPoint.X / 2 + element.startPoint.X / 2) * meterToPix_) - 8);
                            Canvas.SetTop(element.productListPos, offsetTop + ((element.endPoint.Y / 2 + element.startPoint.Y / 2) * meterToPix_) - 8);
                            MainWindow.ZeichenfeldErgebnis.Children.Add(element.productListPos);
                        }
                    }
                }
            } catch (Exception) { }
        }
        /// <summary>
        /// Adds one text line at the given pixel position on the result canvas, with a minimum size
        /// of 50 by 22.
        /// </summary>
        private void addTextBlock(double top, double left, string text) {
            var textBlock = new TextBlock();
            textBlock.Text = text;
            textBlock.MinWidth = 50;
            textBlock.MinHeight = 22;
            Canvas.SetLeft(textBlock, left);
            Canvas.SetTop(textBlock, top);
            MainWindow.ZeichenfeldErgebnis.Children.Add(textBlock);
        }

        #region Point
        /// <summary>
        /// finds the corrdinates by it's nodeNr
        /// </summary>
        /// <param name="feSystem"></param>
        /// <param name="nodeNr"></param>
        /// <param name="meterToPix"></param>
        /// <param name="x0lok"></param>
        /// <param name="y0lok"></param>
        /// <returns></returns>
        private Point GetPoint(FESystem feSystem, int nodeNr, double meterToPix, double x0lok, double y0lok) {
            // Node numbers are 1-based in NodeList; the coordinates are scaled to pixels and
            // shifted by the local origin. Any failure, such as a number outside the list, returns
            // (0,0).
            try {
                var res = new Point();
                res.X = feSystem.NodeList[nodeNr - 1].X * meterToPix + x0lok;
                res.Y = feSystem.NodeList[nodeNr - 1].Y * meterToPix + y0lok;
                return res;
            } catch (Exception) {
                return new Point();
            }
        }
        /// <summary>
        /// Looks up a node by number through the FE result's index map and returns its raw
        /// coordinates without scaling.
        /// </summary>
        private Point GetPoint(FEResult feResult, int nodeNr) {
            try {
                // nodeIndex maps a node number to its position in nodeList; a missing number
                // throws and is answered with (0,0) below.
                FENode fENode = feResult.nodeList[feResult.nodeIndex[nodeNr]];
                var res = new Point();
                res.X = fENode.X;
                res.Y = fENode.Y;
                return res;
            } catch (Exception) {
                return new Point();
            }
        }
        //     // a) Returns a negative number if the vertex ordering is clockwise, and
        //     // a positive number if it is counter-clockwise.
        private double PolygonArea(PointCollection pts) {
            // The first point is appended to the caller's collection to close the ring, and it
            // stays there, so a second call on the same collection adds another point.
            pts.Add(pts[0]);

            double area = 0;

            // Sums trapezoids between each edge and the X axis. For the unit square
            // (0,0),(1,0),(1,1),(0,1) only the edge from (1,1) to (0,1) contributes: (0 - 1) * (1
            // + 1) / 2 = -1.
            for (int i = 0; i < pts.Count - 1; i++) {
                area += (pts[i + 1].X - pts[i].X)
                  * (pts[i + 1].Y + pts[i].Y) / 2;
            }
            return area;
        }

        /// <summary>
        /// This function calculates the intersection point of two lines
        /// http://stackoverflow.com/questions/9270280/how-to-find-the-intersection-point-of-two-straight-lines-has-floating-point-err
        /// </summary>
        /// <param name="vert1_p1"></param>
        /// <param name="vert1_p2"></param>
        /// <param name="vert2_p1"></param>
        /// <param name="vert2_p2"></param>
        /// <returns></returns>
        private Point GetIntersectPoint(Point vert1_p1, Point vert1_p2, Point vert2_p1, Point vert2_p2) {

            // Each segment is written as A*y + B*x = C with A = dx and B = -dy, so C follows from
            // its first point.
            var vert1_A = vert1_p2.X - vert1_p1.X;
            var vert1_B = vert1_p1.Y - vert1_p2.Y;
            var vert1_C = vert1_A * vert1_p1.Y + vert1_B * vert1_p1.X;

            var vert2_A = vert2_p2.X - vert2_p1.X;
            var vert2_B = vert2_p1.Y - vert2_p2.Y;
            var vert2_C = vert2_A * vert2_p1.Y + vert2_B * vert2_p1.X;

            // The determinant of the two line equations is zero for parallel or coinciding lines,
            // which keeps the sentinel result.
            var det = vert1_A * vert2_B - vert2_A * vert1_B;
            // (-10000, -10000) is returned when no intersection is found.
            var intersect = new Point(-10000, -10000);
            if (det != 0) {
                // Cramer's rule for y and x. For (0,0)-(2,2) and (0,2)-(2,0): det = 8, y = (2*0 +
                // 2*4) / 8 = 1, x = (2*4 - 2*0) / 8 = 1, giving (1,1).
                var intersectY = (vert2_B * vert1_C - vert1_B * vert2_C) / det;
                var intersectX = (vert1_A * vert2_C - vert2_A * vert1_C) / det;
                var candidate = new Point(intersectX, intersectY);

                // The crossing of the infinite lines counts only if it lies in the bounding boxes
                // of both segments, making this a segment intersection.
                if (inBoundedBox(vert1_p1, vert1_p2, candidate) && inBoundedBox(vert2_p1, vert2_p2, candidate)) {
                    intersect = candidate;
                }
            }

            return intersect;
        }

        /// <summary>
        /// returns true, if the testPoint is between the boxpoints
        /// </summary>
        /// <param name="boxPoint1"></param>
        /// <param name="boxPoint2"></param>
        /// <param name="testPoint"></param>
        /// <returns></returns>
        private bool inBoundedBox(Point boxPoint1, Point boxPoint2, Point testPoint) {
            // Bounds are inclusive, so a point exactly on a box edge counts as inside.
            var inBoxX = false;
            var inBoxY = false;

            // Each axis is tested with the corners in either order, so the two box points may come
            // in any sequence.
            if (boxPoint1.X < boxPoint2.X) {
                inBoxX = (boxPoint1.X <= testPoint.X && boxPoint2.X >= testPoint.X);
            } else {
                inBoxX = (boxPoint1.X >= testPoint.X && boxPoint2.X <= testPoint.X);
            }
            if (boxPoint1.Y < boxPoint2.Y) {
                inBoxY = (boxPoint1.Y <= testPoint.Y && boxPoint2.Y >= testPoint.Y);
            } else {
                inBoxY = (boxPoint1.Y >= testPoint.Y && boxPoint2.Y <= testPoint.Y);
            }
            return inBoxX && inBoxY;
        }
        #endregion

        /// <summary>
        /// calculates the scale of the current balcony structure
        /// </summary>
        /// <param name="position"></param>
        /// <param name="hoehe"></param>
        /// <param name="breite"></param>
        /// <param name="showSchnitt"></param>
        /// <param name="scaleFree"></param>
        /// <returns></returns>
        private double GetMassstabSystemOberflaeche(IsoPosition_ position, double hoehe, double breite, bool showSchnitt = true, bool scaleFree = true) {
            // Returns pixels per drawing unit: the smaller of the horizontal and vertical fit, so
            // the whole layout fits both width and height.
            double massstabX = 0;
            double massstabY = 0;
            double zoomFactor = 1;
            // The free-layout margin grows with the window's zoom only when scaleFree is set;
            // otherwise it uses factor 1.
            if (scaleFree) { zoomFactor = MainWindow.zoomFree; }
            switch (position.BalkonTyp) {
                case BalconyType.Basic:
                    // Fixed layouts keep 200 pixels of horizontal and 100 of vertical margin; the
                    // width covers the plan view plus the section view placed beside it.
                    massstabX = (breite - 200) / (Data.Const.fixLy + position.LaengeY1 + 2 * Data.Const.fixLx + position.LaengeX1);
                    // Without the section view the width only has to hold the plan, which gives a
                    // larger horizontal scale.
                    if (!showSchnitt) {
                        massstabX = (breite - 200) / (2 * Data.Const.fixLx + position.LaengeX1);
                    }
                    massstabY = (hoehe - 100) / (Data.Const.fixLy + position.LaengeY1);
                    break;
                case BalconyType.Loggia:
                    massstabX = (breite - 200) / (Data.Const.fixLy + position.LaengeY2 + position.KragarmY2 + 2 * Data.Const.fixLx + position.LaengeX2);
                    if (!showSchnitt) {
                        massstabX = (breite - 200) / (2 * Data.Const.fixLx + position.LaengeX2);
                    }
                    massstabY = (hoehe - 100) / (Data.Const.fixLy + position.LaengeY2 + position.KragarmY2);
                    break;
                case BalconyType.InsideCorner:
                    massstabX = (breite - 200) / (Data.Const.fixLy + position.LaengeY3 + position.KragarmY3
                      + Data.Const.fixLx + position.LaengeX3 + position.KragarmX3);
                    if (!showSchnitt) {
                        massstabX = (breite - 200) / (Data.Const.fixLx + position.LaengeX3 + position.KragarmX3);
                    }
                    massstabY = (hoehe - 100) / (Data.Const.fixLy + position.LaengeY3 + position.KragarmY3);
                    break;
                case BalconyType.OutsideCorner:
                    massstabX = (breite - 200) / (Data.Const.fixLy + position.KragarmY4 + 1 * Data.Const.fixLx + position.LaengeX4 + position.KragarmX4);
                    if (!showSchnitt) {
                        massstabX = (breite - 200) / (Data.Const.fixLx + position.LaengeX4 + position.KragarmX4);
                    }
                    massstabY = (hoehe - 100) / (Data.Const.fixLy + position.LaengeY4 + position.KragarmY4);
                    break;
                case BalconyType.Free:
                    // A free layout is fitted to the extent between its minimum and maximum
                    // points.
                    var p1 = GetFreePointmin(position).Y;
                    var p2 = GetFreePointmax(position).Y;
                    var p3 = GetFreePointmin(position).X;
                    var p4 = GetFreePointmax(position).X;
                    // A 1.6-unit margin times zoom is added and the span is kept at least 0.01 so
                    // an empty layout cannot divide by zero; width 800 over 3.4 + 1.6 gives 160,
                    // height 600 over 1.4 + 1.6 gives 200, and the result is 160.
                    massstabX = breite / Math.Max(p4 - p3 + 1.6 * zoomFactor, 0.01);
                    massstabY = hoehe / Math.Max(p2 - p1 + 1.6 * zoomFactor, 0.01);
                    break;
                default:
                    // A balcony type not handled above throws instead of returning a scale.
                    throw new IndexOutOfRangeException();
            }

            return Math.Min(massstabX, massstabY);
        }
    }
}
