using IsoDesign.Converters;
using IsoDesign.Data;
using IsoDesign.Views;
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using VelleTo;

namespace IsoDesign
{
    public partial class Calc
    {
        /// <summary>
        /// Über Position wird der Isokörpertyp für den isoProp gelseen und dann entsprechend eingestellt.
        /// </summary>
        public static void SetIsoPropView(IsoElementInfo ele, IsoPosition_ position)
        {
            MainWindow m = Global.mw;
            // A new property panel is created on every call, replacing any previous one on the
            // element.
            ele.isoProp = new ViewIsoProperties(ele);
            ele.isoProp.Height = 24;
            ele.isoProp.Width = 24;

            // memberType follows the position's connection type every time the panel is set up.
            ele.memberType = position.AnschlussTyp;

            // Stellt sicher, dass die CV 30 Steckeinlage nur aktiviert wird, wenn der Typ stimmt und bei der Dämmung gerade "ohne" gewählt ist.
            if (Const.cv30CodeList.Contains((position.GetParent().GetParent().Code)) && (position.DaemmungTyp == DampingType.Null))
            {
                ele.isoProp.rbcv30.Visibility = Visibility.Visible;
            }
            else
            {
                ele.isoProp.rbcv30.Visibility = Visibility.Hidden;
                // When the CV 30 option is hidden, a cv of 0 is raised to 1. This keeps the
                // element from staying on the first cv choice.
                if (ele.cv == 0)
                {
                    ele.cv = 1;
                }
            }

            // Falls ein bestimmter Balkontyp gewählt ist, muss der cv-Wert der Position die Basis für die Bemessung der
            // Aussteifungselemente sein. Der lokale int cv wird dementsprechend überschrieben.
            // im anderen Fall dient dieser als Freigabeschlüssel
            if (position.BalkonTyp != BalconyType.Free)
            {
                // For predefined balcony types this overrides both cv steps above, so those only
                // take effect for Free.
                ele.cv = position.BetondeckungIndex;
            }

            ele.isoProp.posNr = ele.posNr;

            Binding sbprop_ckCE = new Binding();
            sbprop_ckCE.Source = m.ckCustomEdgeDef;
            sbprop_ckCE.Path = new System.Windows.PropertyPath("IsChecked");
            sbprop_ckCE.Converter = new System.Windows.Controls.BooleanToVisibilityConverter();
            // The whole panel is visible only while the custom edge definition checkbox is
            // checked.
            ele.isoProp.SetBinding(ViewIsoProperties.VisibilityProperty, sbprop_ckCE);

            // Bindings für Bezeichnungen
            Binding b_rbGe = new Binding();
            // These label bindings are two-way with the main window labels, so the panel shows the
            // same captions.
            b_rbGe.Source = m.lbGelenkig;
            b_rbGe.Path = new System.Windows.PropertyPath("Content");
            b_rbGe.Mode = BindingMode.TwoWay;
            b_rbGe.NotifyOnSourceUpdated = true;
            ele.isoProp.rbGelenkig.SetBinding(ContentControl.ContentProperty, b_rbGe);
            Binding b_rbEi = new Binding();
            b_rbEi.Source = m.lbEingespannt;
            b_rbEi.Path = new System.Windows.PropertyPath("Content");
            b_rbEi.Mode = BindingMode.TwoWay;
            b_rbEi.NotifyOnSourceUpdated = true;
            ele.isoProp.rbEingespannt.SetBinding(ContentControl.ContentProperty, b_rbEi);
            Binding b_ckKurz = new Binding();
            b_ckKurz.Source = m.lbKurzEle;
            b_ckKurz.Path = new System.Windows.PropertyPath("Content");
            b_ckKurz.Mode = BindingMode.TwoWay;
            b_ckKurz.NotifyOnSourceUpdated = true;
            ele.isoProp.ckKurzEle.SetBinding(ContentControl.ContentProperty, b_ckKurz);
            Binding b_ckCE = new Binding();
            b_ckCE.Source = m.ckCEOuter.ckCE;
            b_ckCE.Path = new System.Windows.PropertyPath("Content");
            b_ckCE.Mode = BindingMode.TwoWay;
            b_ckCE.NotifyOnSourceUpdated = true;
            ele.isoProp.ckCEEle.SetBinding(ContentControl.ContentProperty, b_ckCE);

            // CheckBox gewählt? ja/nein
            Binding b_ckKurze = new Binding();
            b_ckKurze.Source = ele;
            b_ckKurze.Path = new System.Windows.PropertyPath("isKurzEle");
            b_ckKurze.Mode = BindingMode.TwoWay;
            b_ckKurze.NotifyOnSourceUpdated = true;
            // A null value shows as unchecked.
            b_ckKurze.TargetNullValue = false;
            ele.isoProp.ckKurzEle.SetBinding(DevExpress.Xpf.Editors.CheckEdit.IsCheckedProperty, b_ckKurze);
            Binding b_ckCE_ = new Binding();
            b_ckCE_.Source = ele;
            b_ckCE_.Path = new System.Windows.PropertyPath("isCEasStandard");
            b_ckCE_.Mode = BindingMode.TwoWay;
            b_ckCE_.NotifyOnSourceUpdated = true;
            b_ckCE_.TargetNullValue = false;
            ele.isoProp.ckCEEle.SetBinding(DevExpress.Xpf.Editors.CheckEdit.IsCheckedProperty, b_ckCE_);

            // Bezeichnungen der Randtypen
            Binding b_rbFiller = new Binding();
            b_rbFiller.Source = m.lbFiller;
            b_rbFiller.Path = new System.Windows.PropertyPath("Content");
            b_rbFiller.Mode = BindingMode.TwoWay;
            b_rbFiller.NotifyOnSourceUpdated = true;
            ele.isoProp.rbFiller.SetBinding(ContentControl.ContentProperty, b_rbFiller);
            Binding b_rbRand = new Binding();
            b_rbRand.Source = m.lbRand;
            b_rbRand.Path = new System.Windows.PropertyPath("Content");
            b_rbRand.Mode = BindingMode.TwoWay;
            b_rbRand.NotifyOnSourceUpdated = true;
            ele.isoProp.rbRand.SetBinding(ContentControl.ContentProperty, b_rbRand);
            Binding b_rbBruestung = new Binding();
            b_rbBruestung.Source = m.lbBruestung;
            b_rbBruestung.Path = new System.Windows.PropertyPath("Content");
            b_rbBruestung.Mode = BindingMode.TwoWay;
            b_rbBruestung.NotifyOnSourceUpdated = true;
            ele.isoProp.rbBruestung.SetBinding(ContentControl.ContentProperty, b_rbBruestung);

            Binding b_rbEdge = new Binding();
            b_rbEdge.Source = ele;
            b_rbEdge.Path = new System.Windows.PropertyPath("randTyp");
            b_rbEdge.Mode = BindingMode.TwoWay;
            b_rbEdge.NotifyOnSourceUpdated = true;
            // The converter maps randTyp to the selected radio index of the edge type list.
            b_rbEdge.Converter = new EdgeTypeToIntegerConverter();
            ele.isoProp.listBoxRadios.SetBinding(DevExpress.Xpf.Editors.ListBoxEdit.SelectedIndexProperty, b_rbEdge);

            Binding b_cv = new Binding();
            b_cv.Source = ele;
            b_cv.Path = new System.Windows.PropertyPath("cv");
            b_cv.Mode = BindingMode.TwoWay;
            b_cv.NotifyOnSourceUpdated = true;
            // cv is bound to SelectedIndex, so cv is the index of the chosen cover option.
            ele.isoProp.listBoxRadios_cv.SetBinding(DevExpress.Xpf.Editors.ListBoxEdit.SelectedIndexProperty, b_cv);

            if (position.BalkonTyp != BalconyType.Free)
            {
                // The cv choice is hidden for predefined types because line 53 sets cv from the
                // position.
                ele.isoProp.listBoxRadios_cv.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Vertauscht zwei aufeinanderfolgende Elemente in einer Liste im Falle einer Umgestaltung
        /// </summary>
        private static void SwitchIsoElements(List<IsoElementInfo> eleList, int index1, int index2)
        {
            try
            {
                // Only direct neighbours are swapped. The delta arithmetic below assumes index1's
                // end and index2's start form one shared joint.
                if (Math.Abs(index2 - index1) != 1)
                {
                    // Nur nebeneinander liegende Elemente können vertauscht werden
                    return;
                }

                if ((index1 < 0) || (index2 < 0) || (eleList.Count == 0) || (index1 > eleList.Count - 1) || (index2 > eleList.Count - 1))
                {
                    // Rückmeldung, wenn unzulässige Indizes angegeben wurden
                    return;
                }

                // The calls may pass the indices in either order. Normalising them lets the code
                // below treat index1 as the element in front.
                if (index1 > index2)
                {
                    int tmp;
                    // Tauschen, s.dass index1 < index2
                    tmp = index1;
                    index1 = index2;
                    index2 = tmp;
                }

                // Änderungen von element mit index1 in lokalen Veriablen speichern
                double tmpLength = eleList[index1].length;
                double tmpDrawLength = eleList[index1].drawLength;
                // Both elements' start-to-end deltas are taken before anything is written. The
                // updates below change endPoint of index1 and startPoint of index2, so the deltas
                // must be read first.
                double tmpDeltaStartEndx2 = eleList[index2].endPoint.X - eleList[index2].startPoint.X;
                double tmpDeltaStartEndy2 = eleList[index2].endPoint.Y - eleList[index2].startPoint.Y;
                double tmpDeltaDrawStartEndx2 = eleList[index2].drawEndPoint.X - eleList[index2].drawStartPoint.X;
                double tmpDeltaDrawStartEndy2 = eleList[index2].drawEndPoint.Y - eleList[index2].drawStartPoint.Y;
                double tmpDeltaStartEndx1 = eleList[index1].endPoint.X - eleList[index1].startPoint.X;
                double tmpDeltaStartEndy1 = eleList[index1].endPoint.Y - eleList[index1].startPoint.Y;
                double tmpDeltaDrawStartEndx1 = eleList[index1].drawEndPoint.X - eleList[index1].drawStartPoint.X;
                double tmpDeltaDrawStartEndy1 = eleList[index1].drawEndPoint.Y - eleList[index1].drawStartPoint.Y;
                EdgeType tmpEdgeType = eleList[index1].randTyp;

                // Parameter von index2 auf index1 übertragen
                // Länge
                eleList[index1].length = eleList[index2].length;
                eleList[index1].drawLength = eleList[index2].drawLength;
                // Start-/Endkoordinate
                eleList[index1].endPoint.X += tmpDeltaStartEndx2 - tmpDeltaStartEndx1;
                eleList[index1].endPoint.Y += tmpDeltaStartEndy2 - tmpDeltaStartEndy1;
                eleList[index1].drawEndPoint.X += tmpDeltaDrawStartEndx2 - tmpDeltaDrawStartEndx1;
                eleList[index1].drawEndPoint.Y += tmpDeltaDrawStartEndy2 - tmpDeltaDrawStartEndy1;
                // Randtyp
                eleList[index1].randTyp = eleList[index2].randTyp;

                // Parameter von index1 auf index2 übertragen
                // Länge
                eleList[index2].length = tmpLength;
                eleList[index2].drawLength = tmpDrawLength;
                // Start-/Endkoordinate
                eleList[index2].startPoint.X -= tmpDeltaStartEndx1 - tmpDeltaStartEndx2;
                eleList[index2].startPoint.Y -= tmpDeltaStartEndy1 - tmpDeltaStartEndy2;
                eleList[index2].drawStartPoint.X -= tmpDeltaDrawStartEndx1 - tmpDeltaDrawStartEndx2;
                eleList[index2].drawStartPoint.Y -= tmpDeltaDrawStartEndy1 - tmpDeltaDrawStartEndy2;
                // Randtyp
                eleList[index2].randTyp = tmpEdgeType;
            }
            catch (Exception)
            {
            }
        }

        private void InsertEdgePolyPointsForWD(ref DoublePolygon edgePoly,
            List<IsoElementInfo> eleList, double deltaX, double deltaY, bool stepBack = false)
        {
            // Funktion dient lediglich der Bezeichnung der Polypunkte am Rand für den Fall, dass Gerüst vorhanden ist.
            // Hierbei werden nämlich die Punkte der Gerüstelemente mit doppelter Punktanzahl in der Polygonzug mit einbezogen.

            IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;
            // dT is the threshold below which the step-back is dropped. dMin is the smallest
            // step-back used once it is non-zero.
            double dT = 0.02;
            double dMin = 0.05;
            double stepBackX = 0.0;
            if (stepBack)
            {
                stepBackX = 0.08;
                if (position.DaemmungTyp == DampingType.ISOPRO120)
                {
                    // Verlängerung um Höhenunterschied zur WDVS-Kante (35 mm für Dämmung, 37 mm für Dicke EleVS-Blüte)
                    Bemessung bemessung = new Bemessung();
                    // Example: an element height of 200 gives (200 - 72) / 1000 / tan 40° - 0.12 ≈
                    // 0.0325. That lies between dT and dMin, so it is raised to 0.05. Any value
                    // below 0.02 becomes 0, so no step-back is applied.
                    stepBackX = (IsoTyp.Elementhoehe[bemessung.Get_hEle(position)] - 35 - 37) / 1000 / Math.Tan(40.0 * Math.PI / 180.0) - 0.12;   // Abzug 120 mm Rohrbügel
                    if (stepBackX < dT)
                    {
                        stepBackX = 0.0;
                    }
                    else if (stepBackX < dMin)
                    {
                        stepBackX = dMin;
                    }
                }
            }

            int count = eleList.Count();
            for (int i = 0; i < count; i++)
            {
                eleList[i].startPoint.X = eleList[i].drawStartPoint.X;
                eleList[i].startPoint.Y = eleList[i].drawStartPoint.Y;
                eleList[i].endPoint.X = eleList[i].drawEndPoint.X;
                eleList[i].endPoint.Y = eleList[i].drawEndPoint.Y;
                // The points are shifted along (deltaY, -deltaX) scaled by stepBackX and rounded
                // to 5 decimals. The rounding keeps the Contains checks below from missing equal
                // points because of float noise.
                eleList[i].startPoint.X = Math.Round((eleList[i].drawStartPoint.X + deltaY * stepBackX), 5);
                eleList[i].endPoint.X = Math.Round((eleList[i].drawEndPoint.X + deltaY * stepBackX), 5);
                eleList[i].startPoint.Y = Math.Round((eleList[i].drawStartPoint.Y - deltaX * stepBackX), 5);
                eleList[i].endPoint.Y = Math.Round((eleList[i].drawEndPoint.Y - deltaX * stepBackX), 5);
                // The start point is added only for the first element. Every later start equals
                // the previous element's end, which has already been added.
                if (i == 0 & stepBack == true)
                {
                    Point pStart = new System.Windows.Point(eleList[i].startPoint.X, eleList[i].startPoint.Y);
                    if (!edgePoly.Contains(pStart))
                    {
                        edgePoly.Add(new System.Windows.Point(pStart.X, pStart.Y));
                    }
                }
                Point pEnd = new System.Windows.Point(eleList[i].endPoint.X, eleList[i].endPoint.Y);
                // Points already in the polygon are not added a second time.
                if (!edgePoly.Contains(pEnd))
                {
                    edgePoly.Add(new System.Windows.Point(pEnd.X, pEnd.Y));
                }
            }
        }

        private void InsertEdgePolyPoints(ref DoublePolygon poly)
        {
            try
            {
                IsoPosition_ position = Global.projects.CurrentProject.CurrentBauteil.CurrentPosition;

                double colX = position.ColDistanceX;
                double colY = position.ColDistanceY;
                double dIso = position.dIso;
                double dIsoWdvs = 0.0;
                if (!position.WDVS)
                {
                    dIsoWdvs = position.dIso;
                }
                double LaengeX1 = position.LaengeX1;
                double LaengeY1 = position.LaengeY1;
                double LaengeX2 = position.LaengeX2;
                double LaengeY2 = position.LaengeY2;
                double KragarmY2 = position.KragarmY2;
                double LaengeX3 = position.LaengeX3;
                double LaengeY3 = position.LaengeY3;
                double KragarmX3 = position.KragarmX3;
                double KragarmY3 = position.KragarmY3;
                double LaengeX4 = position.LaengeX4;
                double LaengeY4 = position.LaengeY4;
                double KragarmX4 = position.KragarmX4;
                double KragarmY4 = position.KragarmY4;
                double FreeLl = position.FreieLl;
                double FreeLr = position.FreieLr;

                double tol = 0.0001;

                switch (position.BalkonTyp)
                {
                    case BalconyType.Basic:
                        foreach (IsoElementInfo ele in position.BasicEleList)
                        {
                            // Index des oberen rechten Punktes finden
                            int index = poly.FindNode(LaengeX1, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.startPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.startPoint);
                            }
                            // The index is looked up again because inserting the start point
                            // shifts the corner node back by one.
                            index = poly.FindNode(LaengeX1, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.endPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.endPoint);
                            }
                            // neue Referenz vergeben
                            ele.startPoint = poly[poly.FindNode(ele.startPoint, tol)];
                            ele.endPoint = poly[poly.FindNode(ele.endPoint, tol)];
                        }
                        break;
                    case BalconyType.Loggia:
                        foreach (IsoElementInfo ele in position.LoggiaTopEleList)
                        {
                            // Index des oberen rechten Punktes finden
                            int index = poly.FindNode(LaengeX2 + dIsoWdvs, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.startPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.startPoint);
                            }
                            index = poly.FindNode(LaengeX2 + dIsoWdvs, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.endPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.endPoint);
                            }
                            // neue Referenz vergeben
                            ele.startPoint = poly[poly.FindNode(ele.startPoint, tol)];
                            ele.endPoint = poly[poly.FindNode(ele.endPoint, tol)];
                        }
                        break;
                    case BalconyType.InsideCorner:
                        foreach (IsoElementInfo ele in position.InnerTopEleList)
                        {
                            // Index des oberen rechten Punktes finden
                            int index = poly.FindNode(LaengeX3, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.startPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.startPoint);
                            }
                            index = poly.FindNode(LaengeX3, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.endPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.endPoint);
                            }
                            // neue Referenz vergeben
                            ele.startPoint = poly[poly.FindNode(ele.startPoint, tol)];
                            ele.endPoint = poly[poly.FindNode(ele.endPoint, tol)];
                        }
                        for (int i = 0; i < position.InnerLeftEleList.Count; i++)
                        {
                            IsoElementInfo ele = position.InnerLeftEleList[i];
                            // Index des unteren rechten Punktes finden
                            int index = poly.Count - 1;
                            if (poly.FindNode(ele.startPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.startPoint);
                            }
                            index = poly.Count - 1;
                            if (poly.FindNode(ele.endPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.endPoint);
                            }
                            // neue Referenz vergeben
                            ele.startPoint = poly[poly.FindNode(ele.startPoint, tol)];
                            ele.endPoint = poly[poly.FindNode(ele.endPoint, tol)];
                        }
                        break;
                    case BalconyType.OutsideCorner:
                        foreach (IsoElementInfo ele in position.OuterTopEleList)
                        {
                            // The top element whose end X equals that of the last top element is
                            // skipped. Its end coincides with the corner, which the right edge
                            // handles.
                            if (ele.endPoint.X != position.OuterTopEleList.Last().endPoint.X)
                            {
                                // Index des unteren rechten Punktes finden
                                int index = poly.FindNode(position.OuterRightEleList[0].startPoint.X, ele.endPoint.Y, tol);
                                if (poly.FindNode(ele.startPoint, tol) == -1)
                                {
                                    poly.Insert(index, ele.startPoint);
                                }
                                index = poly.FindNode(position.OuterRightEleList[0].startPoint.X, ele.endPoint.Y, tol);
                                if (poly.FindNode(ele.endPoint, tol) == -1)
                                {
                                    poly.Insert(index, ele.endPoint);
                                }
                                // neue Referenz vergeben
                                ele.startPoint = poly[poly.FindNode(ele.startPoint, tol)];
                                ele.endPoint = poly[poly.FindNode(ele.endPoint, tol)];
                            }
                        }
                        // The right-edge list is walked backwards. Each insert goes in front of
                        // the same corner node, so this order leaves the points in polygon order.
                        for (int i = position.OuterRightEleList.Count - 1; i >= 0; i--)
                        {
                            IsoElementInfo ele = position.OuterRightEleList[i];
                            // Index des unteren rechten Punktes finden
                            int index = poly.FindNode(position.OuterRightEleList[0].startPoint.X, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.startPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.startPoint);
                            }
                            index = poly.FindNode(position.OuterRightEleList[0].startPoint.X, ele.endPoint.Y, tol);
                            if (poly.FindNode(ele.endPoint, tol) == -1)
                            {
                                poly.Insert(index, ele.endPoint);
                            }
                            // neue Referenz vergeben
                            ele.startPoint = poly[poly.FindNode(ele.startPoint, tol)];
                            ele.endPoint = poly[poly.FindNode(ele.endPoint, tol)];
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        private void CheckEdgePolyForDoublePoints(ref DoublePolygon poly)
        {
            int removeIndex = 0;
            List<double> polyX = new List<double>();
            List<double> polyY = new List<double>();
            foreach (System.Windows.Point p in poly)
            {
                int index = polyX.Count;
                polyX.Add(0.0);
                polyY.Add(0.0);
                polyX[index] = p.X;
                polyY[index] = p.Y;
            }
            // Neighbouring points count as equal when they match to 4 decimals. Pairs are checked
            // up to index Count-2, so the final node is never compared with its predecessor.
            for (int i = 0; i < poly.Count - 2; i++)
            {
                if ((Math.Round(polyX[i], 4) == Math.Round(polyX[i + 1], 4))
                    & (Math.Round(polyY[i], 4) == Math.Round(polyY[i + 1], 4)))
                {
                    // Only the last duplicate found in a pass is removed. The recursion repeats
                    // until a pass finds none.
                    removeIndex = i;
                    if (i == 0)
                    {
                        // removeIndex 0 means "nothing found". A duplicate at the start therefore
                        // removes index 1 instead, which keeps the first node.
                        removeIndex = 1;
                    }
                }
            }
            if (removeIndex != 0)
            {
                poly.RemoveAt(removeIndex);
                CheckEdgePolyForDoublePoints(ref poly);
            }
        }

        private void MirrorPoints(ref DoublePolygon poly, int start, int end, int targetStart, int targetEnd)
        {
            try
            {
                if ((start < 0 || end < 0 || start >= poly.Count || end >= poly.Count) || start >= end)
                {
                    return;
                }
                if ((targetStart < 0 || targetEnd < 0 || targetStart >= poly.Count || targetEnd >= poly.Count) || targetStart >= targetEnd)
                {
                    return;
                }
                Point pStart = poly[start];
                Point pEnd = poly[end];
                Point pTargetStart = poly[targetStart];
                Point pTargetEnd = poly[targetEnd];
                bool match = false, matchy = false;
                // The source run must be exactly vertical (equal X) or exactly horizontal (equal
                // Y), using exact comparison. A single point or a slanted run returns without
                // change.
                if ((pStart.X == pEnd.X))
                {
                    match = true;
                }
                if ((pStart.Y == pEnd.Y))
                {
                    matchy = true;
                }
                if ((!match & !matchy) || (match & matchy))
                {
                    return;
                }
                // The target run must have the same orientation as the source run.
                if (match & pTargetStart.X != pTargetEnd.X)
                {
                    return;
                }
                if (matchy & pTargetStart.Y != pTargetEnd.Y)
                {
                    return;
                }
                // für die übergebenen Indizes die Punkte in eine Liste packen
                List<Point> polyTrans = new List<Point>();
                // Only the points strictly between start and end are mirrored, and the end points
                // themselves are not.
                for (int i = start + 1; i < end; i++)
                {
                    polyTrans.Add(poly[i]);
                }
                if (matchy)
                {
                    // für y-Werte
                    double diffY = pTargetStart.Y;
                    foreach (Point p in polyTrans)
                    {
                        // werden hier die y-Werte getauscht
                        Point p_ = new Point(p.X, diffY);
                        // und dann den Index heraussuchen
                        for (int i = poly.IndexOf(pTargetStart); i < poly.IndexOf(pTargetEnd); i++)
                        {
                            // Fallunterscheidung, ob x-Wert am Start größer ist als am Ende, um Einfüge-Bereich zu prüfen
                            if (pTargetStart.X > pTargetEnd.X)
                            {
                                // prüfen, ob pStart x-werte größer als p_ oder kleiner als p_ ist
                                if (poly[i].X > p_.X && p_.X > poly[i + 1].X)
                                {
                                    poly.Insert(i + 1, p_);
                                    break;
                                }
                            }
                            else
                            {
                                // prüfen, ob pStart x-werte größer als p_ oder kleiner als p_ ist
                                if (poly[i].X < p_.X && p_.X < poly[i + 1].X)
                                {
                                    poly.Insert(i + 1, p_);
                                    break;
                                }
                            }

                        }
                    }
                }
                if (match)
                {
                    // für x-Werte
                    double diffX = pTargetStart.X;
                    foreach (Point p in polyTrans)
                    {
                        // werden hier die x-Werte getauscht
                        Point p_ = new Point(diffX, p.Y);
                        // und dann den Index heraussuchen
                        for (int i = poly.IndexOf(pTargetStart); i < poly.IndexOf(pTargetEnd); i++)
                        {
                            // Fallunterscheidung, ob y-Wert am Start größer ist als am Ende, um Einfüge-Bereich zu prüfen
                            if (pTargetStart.Y > pTargetEnd.Y)
                            {
                                // prüfen, ob pStart y-werte größer als p_ oder kleiner als p_ ist
                                if (poly[i].Y > p_.Y && p_.Y > poly[i + 1].Y)
                                {
                                    poly.Insert(i + 1, p_);
                                    break;
                                }
                            }
                            else
                            {
                                // prüfen, ob pStart y-werte größer als p_ oder kleiner als p_ ist
                                if (poly[i].Y < p_.Y && p_.Y < poly[i + 1].Y)
                                {
                                    poly.Insert(i + 1, p_);
                                    break;
                                }
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sums the bearing reactions of load case lc over all elements. fz, mx and my are reset to
        /// zero first.
        /// </summary>
        private void CalcBearingSum(List<IsoElementInfo> eleInfoList, int lc, ref double fz, ref double mx, ref double my)
        {
            try
            {
                fz = 0.0;
                mx = 0.0;
                my = 0.0;

                List<int> bufferedNodes = new List<int>();
                foreach (IsoElementInfo ele in eleInfoList)
                {
                    // Kräfte an den Lagerknoten werden je Element aufsummiert
                    for (int e = 0; e < ele.bearingNodes.Count; e++)
                    {
                        int node = ele.bearingNodes[e];
                        // Nodes shared by neighbouring elements are counted once. The value taken
                        // is from the first element in list order that lists the node.
                        if (!bufferedNodes.Contains(node))
                        {
                            bufferedNodes.Add(node);
                            // bearingResults[lc] holds values parallel to bearingNodes, so entry e
                            // belongs to node e.
                            fz += ele.bearingResults[lc].forces[e];
                            mx += ele.bearingResults[lc].momentX[e];
                            my += ele.bearingResults[lc].momentY[e];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Füllt die Liste der Elementlisten je nach Balkontyp
        /// </summary>
        public static void FillEleLists(List<List<IsoElementInfo>> eleLists, IsoPosition_ position)
        {
            // erst die vordefinierten Balkontypen....
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    eleLists.Add(position.BasicEleList);
                    break;
                case BalconyType.Loggia:
                    eleLists.Add(position.LoggiaLeftEleList);
                    eleLists.Add(position.LoggiaTopEleList);
                    eleLists.Add(position.LoggiaRightEleList);
                    break;
                case BalconyType.InsideCorner:
                    eleLists.Add(position.InnerLeftEleList);
                    eleLists.Add(position.InnerTopEleList);
                    break;
                case BalconyType.OutsideCorner:
                    eleLists.Add(position.OuterTopEleList);
                    eleLists.Add(position.OuterRightEleList);
                    break;
                case BalconyType.Free:
                    // ....danach das freie Typ
                    eleLists.Clear();
                    int countFreeEdges = position.FreeEdgeList.Count;
                    for (int i = 0; i < countFreeEdges; i++)
                    {
                        int countEle = position.FreeEdgeList[i].eleLists.Count;
                        for (int e = 0; e < countEle; e++)
                        {
                            eleLists.Add(position.FreeEdgeList[i].eleLists[e]);
                        }
                    }
                    break;
                default:
                    // An unknown balcony type raises an exception instead of leaving the list
                    // unfilled.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Füllt eine Liste mit allen Elementen je nach Balkontyp
        /// </summary>
        public static void FillAllEleList(List<IsoElementInfo> eleList, IsoPosition_ position)
        {
            // erst die vordefinierten Balkontypen....
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    foreach (IsoElementInfo item in position.BasicEleList)
                    {
                        eleList.Add(item);
                    }
                    break;
                case BalconyType.Loggia:
                    foreach (IsoElementInfo item in position.LoggiaLeftEleList)
                    {
                        eleList.Add(item);
                    }
                    foreach (IsoElementInfo item in position.LoggiaTopEleList)
                    {
                        eleList.Add(item);
                    }
                    foreach (IsoElementInfo item in position.LoggiaRightEleList)
                    {
                        eleList.Add(item);
                    }
                    break;
                case BalconyType.InsideCorner:
                    // For InsideCorner this fills the top edge before the left one. FillEleLists
                    // adds them in the reverse order.
                    foreach (IsoElementInfo item in position.InnerTopEleList)
                    {
                        eleList.Add(item);
                    }
                    foreach (IsoElementInfo item in position.InnerLeftEleList)
                    {
                        eleList.Add(item);
                    }
                    break;
                case BalconyType.OutsideCorner:
                    foreach (IsoElementInfo item in position.OuterTopEleList)
                    {
                        eleList.Add(item);
                    }
                    foreach (IsoElementInfo item in position.OuterRightEleList)
                    {
                        eleList.Add(item);
                    }
                    break;
                case BalconyType.Free:
                    // ....danach das freie Typ
                    int countFreeEdges = position.FreeEdgeList.Count;
                    for (int i = 0; i < countFreeEdges; i++)
                    {
                        int countEle = position.FreeEdgeList[i].eleLists.Count;
                        for (int e = 0; e < countEle; e++)
                        {
                            foreach (IsoElementInfo item in position.FreeEdgeList[i].eleLists[e])
                            {
                                eleList.Add(item);
                            }
                        }
                    }
                    break;
                default:
                    // An unknown balcony type raises an exception.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// enum für die Lage der Reling.
        /// </summary>
        private enum RailingLocation
        {
            /// <summary>
            /// none is the first member and so the default value.
            /// </summary>
            none,
            Top,
            Bottom,
            Left,
            Right
        }
    }
}
