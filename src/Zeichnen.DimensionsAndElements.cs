/*
 * Draws dimension chains and insulation elements onto a WPF Canvas as part of the Zeichnen class.
 * Model coordinates in meters become canvas pixels by multiplying with meterToPix_ and adding
 * offsetLeft or offsetTop, while pixel offsets such as dx, dy and the 3 px tick size are divided
 * back into meters before they reach Linie. The horizontal and vertical chains each come in two
 * forms: a read-only form, which adds a TextBlock and draws nothing for a zero span or empty text,
 * and an _Edit form, which places a TextEdit passed in by the caller and hides it with zero width
 * instead. DrawIsoElemente picks element lists by balcony type and hands each element to
 * DrawIsoEle. For free-form edges it also places property panels, per-list dimension chains and
 * per-edge controls, and it adds an existing panel to the canvas only when that panel has no
 * parent yet.
 */
using DevExpress.Xpf.Editors;
using IsoDesign.Data;
using IsoDesign.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IsoDesign
{
    public partial class Zeichnen
    {
        /// <summary>
        /// Draws a horizontal dimension at height y1 between x1 and x2, shifted dy pixels
        /// vertically, with the value text centred above it. Nothing is drawn when the span is zero
        /// or wert is empty.
        /// </summary>
        public void MassketteH(Canvas canvas, double x1, double x2, double y1, double dx, double dy, string wert)
        {
            // Converts 3 px into meters, for example 0.03 m when meterToPix_ is 100. Every
            // overhang and tick below is a multiple of this, so the marks keep the same pixel size
            // at any zoom.
            double factor = 3 / meterToPix_;
            if (x1 != x2 && wert != "")
            {
                // Puts the endpoints in order so that the overhang x1 - factor and x2 + factor
                // always points outward. For example, x1 = 2 and x2 = 0 become 0 and 2.
                if (x1 > x2)
                {
                    double tempPos = x1;
                    x1 = x2;
                    x2 = tempPos;
                }

                var myText = new TextBlock();
                // The canvas MainWindow.SystemPrint and the canvas named ReportCanvas get an 18 pt
                // label. Every other canvas keeps the TextBlock default size.
                if (canvas == MainWindow.SystemPrint)
                {
                    myText.FontSize = 18;
                }
                if (canvas.Name == "ReportCanvas")
                {
                    myText.FontSize = 18;
                }
                myText.Text = wert;
                myText.Foreground = Const.farbeMasse;
                myText.TextAlignment = TextAlignment.Center;
                // Anchors the text at the pixel midpoint minus 8 px. With offsetLeft 0,
                // meterToPix_ 100 and a span from 0 to 2, the left edge is at 92 px.
                Canvas.SetLeft(myText, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_ - 8);
                Canvas.SetTop(myText, offsetTop + y1 * meterToPix_ + dy - 22);
                canvas.Children.Add(myText);
                // dy comes in as pixels and is used as pixels for the text, then converted here to
                // meters so it can be added to y1 for the line coordinates.
                dy /= meterToPix_;
                // The main line runs one factor, that is 3 px, past each end.
                Linie(canvas, x1 - factor, y1 + dy, x2 + factor, y1 + dy, Const.farbeMasse);
                // Each end gets a vertical tick of ±1.5 factor (4.5 px) and a 45° slash from lower
                // left to upper right spanning ±1 factor.
                Linie(canvas, x1, y1 + dy + 1.5 * factor, x1, y1 + dy - 1.5 * factor, Const.farbeMasse);
                Linie(canvas, x1 - factor, y1 + dy + 1 * factor, x1 + factor, y1 + dy - 1 * factor, Const.farbeMasse);

                Linie(canvas, x2, y1 + dy + 1.5 * factor, x2, y1 + dy - 1.5 * factor, Const.farbeMasse);
                Linie(canvas, x2 - factor, y1 + dy + 1 * factor, x2 + factor, y1 + dy - 1 * factor, Const.farbeMasse);
            }
        }

        /// <summary>
        /// Edit-box form of MassketteH. It positions the TextEdit supplied by the caller rather
        /// than creating text, and it draws the same line and end marks when the box is shown.
        /// </summary>
        public void MassketteH_Edit(Canvas canvas, double x1, double x2, double y1, double dx, double dy, TextEdit textBox)
        {
            double factor = 3 / meterToPix_;

            // The box is positioned before the visibility check, so it keeps a current position
            // even when it is hidden. Its offsets (-12, -20) differ slightly from the TextBlock
            // offsets to fit the editor frame.
            Canvas.SetLeft(textBox, offsetLeft + (x1 + (x2 - x1) / 2) * meterToPix_ - 12);
            Canvas.SetTop(textBox, offsetTop + y1 * meterToPix_ + dy - 20);
            // A zero span or a displayed value of "0" hides the box, and no line is drawn.
            if (x1 != x2 && textBox.DisplayText != "0")
            {
                // NaN restores WPF auto width after an earlier hide set the width to 0.
                textBox.Width = Double.NaN;
                textBox.Background = Const.farbeEditsInGrafik;
                dy /= meterToPix_;
                Linie(canvas, x1 - factor, y1 + dy, x2 + factor, y1 + dy, Const.farbeMasse);
                Linie(canvas, x1, y1 + dy + 1.5 * factor, x1, y1 + dy - 1.5 * factor, Const.farbeMasse);
                Linie(canvas, x1 - factor, y1 + dy + 1 * factor, x1 + factor, y1 + dy - 1 * factor, Const.farbeMasse);

                Linie(canvas, x2, y1 + dy + 1.5 * factor, x2, y1 + dy - 1.5 * factor, Const.farbeMasse);
                Linie(canvas, x2 - factor, y1 + dy + 1 * factor, x2 + factor, y1 + dy - 1 * factor, Const.farbeMasse);
            }
            else
            {
                // Zero width hides the box but leaves it in the canvas, so a later call can show
                // it again.
                textBox.Width = 0;
            }
        }

        /// <summary>
        /// Vertical form of MassketteH. It draws a dimension at x1 between y1 and y2, shifted dx
        /// pixels sideways, with the value text rotated to read bottom-up.
        /// </summary>
        public void MassketteV(Canvas canvas, double y1, double y2, double x1, double dx, double dy, string wert)
        {
            double factor = 3 / meterToPix_;
            if (y1 != y2 && wert != "")
            {
                if (y1 > y2)
                {
                    double tempPos = y1;
                    y1 = y2;
                    y2 = tempPos;
                }

                var myText = new TextBlock();
                if (canvas == MainWindow.SystemPrint)
                {
                    myText.FontSize = 18;
                }
                if (canvas.Name == "ReportCanvas")
                {
                    myText.FontSize = 18;
                }
                myText.Text = wert;
                myText.Foreground = Const.farbeMasse;
                myText.TextAlignment = TextAlignment.Center;
                // With WPF's default top-left render origin, the -90° rotation makes the text run
                // upward from its anchor and take up its line height to the right of the anchor.
                myText.RenderTransform = new RotateTransform(-90);
                // On the negative side, an extra 22 px moves both the text and, after the
                // conversion below, the line further out. For example, dx = -30 becomes -52 px,
                // which is -0.52 m at meterToPix_ 100.
                if (dx < 0) dx -= 22;
                Canvas.SetLeft(myText, offsetLeft + x1 * meterToPix_ + dx + 0);
                Canvas.SetTop(myText, offsetTop + (y1 + (y2 - y1) / 2) * meterToPix_ + 8);
                canvas.Children.Add(myText);
                // Converts the pixel offset, including any extra 22 px, to meters for the Linie
                // calls.
                dx /= meterToPix_;
                Linie(canvas, x1 + dx, y1 - factor, x1 + dx, y2 + factor, Const.farbeMasse);
                // Each end gets a horizontal tick of ±1.5 factor and a slash from upper right to
                // lower left spanning ±1 factor, the vertical counterpart of the horizontal
                // chain's marks.
                Linie(canvas, x1 + dx + 1.5 * factor, y1, x1 + dx - 1.5 * factor, y1, Const.farbeMasse);
                Linie(canvas, x1 + dx + 1 * factor, y1 - 1 * factor, x1 + dx - 1 * factor, y1 + 1 * factor, Const.farbeMasse);

                Linie(canvas, x1 + dx + 1.5 * factor, y2, x1 + dx - 1.5 * factor, y2, Const.farbeMasse);
                Linie(canvas, x1 + dx + 1 * factor, y2 - 1 * factor, x1 + dx - 1 * factor, y2 + 1 * factor, Const.farbeMasse);
            }
        }

        /// <summary>
        /// Edit-box form of MassketteV. Unlike the horizontal edit form, it sets the rotation and
        /// position only when the box is shown, and it places the box 4 px further right than the
        /// TextBlock.
        /// </summary>
        public void MassketteV_Edit(Canvas canvas, double y1, double y2, double x1, double dx, double dy, TextEdit textBox)
        {
            double factor = 3 / meterToPix_;
            if (y1 != y2 && textBox.DisplayText != "0")
            {
                textBox.Width = Double.NaN;
                textBox.RenderTransform = new RotateTransform(-90);
                textBox.Background = Const.farbeEditsInGrafik;
                if (dx < 0) dx -= 22;
                Canvas.SetLeft(textBox, offsetLeft + x1 * meterToPix_ + dx + 4);
                Canvas.SetTop(textBox, offsetTop + (y1 + (y2 - y1) / 2) * meterToPix_ + 8);
                dx /= meterToPix_;
                Linie(canvas, x1 + dx, y1 - factor, x1 + dx, y2 + factor, Const.farbeMasse);
                Linie(canvas, x1 + dx + 1.5 * factor, y1, x1 + dx - 1.5 * factor, y1, Const.farbeMasse);
                Linie(canvas, x1 + dx + 1 * factor, y1 - 1 * factor, x1 + dx - 1 * factor, y1 + 1 * factor, Const.farbeMasse);

                Linie(canvas, x1 + dx + 1.5 * factor, y2, x1 + dx - 1.5 * factor, y2, Const.farbeMasse);
                Linie(canvas, x1 + dx + 1 * factor, y2 - 1 * factor, x1 + dx - 1 * factor, y2 + 1 * factor, Const.farbeMasse);
            }
            else
            {
                textBox.Width = 0;
            }
        }

        /// <summary>
        /// Draws every insulation element of a position according to its balcony type. An unknown
        /// BalkonTyp throws ArgumentOutOfRangeException.
        /// </summary>
        public void DrawIsoElemente(Canvas canvas, IsoPosition_ position)
        {
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    foreach (IsoElementInfo ie in position.BasicEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    break;
                // Loggia draws its top, left and right lists, the inside corner draws top and
                // left, and the outside corner draws top and right.
                case BalconyType.Loggia:
                    foreach (IsoElementInfo ie in position.LoggiaTopEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    foreach (IsoElementInfo ie in position.LoggiaLeftEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    foreach (IsoElementInfo ie in position.LoggiaRightEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    break;
                case BalconyType.InsideCorner:
                    foreach (IsoElementInfo ie in position.InnerTopEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    foreach (IsoElementInfo ie in position.InnerLeftEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    break;
                case BalconyType.OutsideCorner:
                    foreach (IsoElementInfo ie in position.OuterTopEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    foreach (IsoElementInfo ie in position.OuterRightEleList)
                    {
                        DrawIsoEle(canvas, ie, position);
                    }
                    break;
                case BalconyType.Free:
                    // Free-form positions are handled per edge. Each edge holds several element
                    // lists, each list gets its own dimension chain, and each edge gets its own
                    // controls.
                    foreach (FreeEdge fe in position.FreeEdgeList)
                    {
                        // The list is recreated once per edge, so after the loop it holds the
                        // edit boxes of all element lists of the edge.
                        fe.massEditsList = new List<MassBoxEleList>();
                        foreach (List<IsoElementInfo> ieList in fe.eleLists)
                        {
                            foreach (IsoElementInfo ie in ieList)
                            {
                                // Only these three edge types are drawn by DrawIsoEle. Parapet and
                                // free-edge elements get property panels instead.
                                if (ie.randTyp == EdgeType.eingespannt || ie.randTyp == EdgeType.gelenkig || ie.randTyp == EdgeType.filler)
                                {
                                    bool leftCorner = true;
                                    // The left corner mark is dropped only when the list has a
                                    // single element and that element is a filler.
                                    if (ieList.Count < 2 && ieList[0].randTyp == EdgeType.filler)
                                        leftCorner = false;
                                    bool rightCorner = true;
                                    // Every element except the last of its list gets a right
                                    // corner mark.
                                    if (ie == ieList.Last())
                                        rightCorner = false;
                                    DrawIsoEle(canvas, ie, position, leftCorner, rightCorner);
                                }
                                else if (ie.randTyp == EdgeType.bruestung)
                                {
                                    // Parapet elements use the whole edge's start and end points
                                    // rather than the element's own draw points.
                                    double startX = fe.startPoint.X;
                                    double startY = fe.startPoint.Y;
                                    double endX = fe.endPoint.X;
                                    double endY = fe.endPoint.Y;
                                    // Hands the full edge to LastGrundriss, with " kN/m" as the
                                    // unit text.
                                    LastGrundriss(canvas, startX, endX, startY, endY, 20, 1, null, " kN/m");
                                    if (canvas.Name != "ReportCanvas")
                                    {
                                        // SetIsoPropView is called only while the element has no
                                        // panel yet. The panel is then shown only on
                                        // ZeichenfeldFree or ZeichenfeldStandard.
                                        if (ie.isoProp == null)
                                            Calc.SetIsoPropView(ie, position);
                                        if ((canvas == MainWindow.ZeichenfeldFree || canvas == MainWindow.ZeichenfeldStandard) && ie.isoProp != null)
                                        {
                                            ie.isoProp.posNr = ie.posNr;
                                            // WPF treats radio buttons with the same GroupName as
                                            // one exclusive group. Naming the groups after posNr
                                            // (for example "7" and "cv7") keeps each element's
                                            // edge-type choice and cover choice separate from the
                                            // other elements' choices and from each other.
                                            ie.isoProp.rbGelenkig.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbEingespannt.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbFiller.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbBruestung.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbRand.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbcv30.GroupName = "cv" + ie.posNr.ToString();
                                            ie.isoProp.rbcv35.GroupName = "cv" + ie.posNr.ToString();
                                            ie.isoProp.rbcv50.GroupName = "cv" + ie.posNr.ToString();
                                            // A WPF element may have only one parent, so an
                                            // existing panel is added only when it has none, which
                                            // lets the method redraw over the same panel.
                                            if (ie.isoProp.Parent == null)
                                                canvas.Children.Add(ie.isoProp);
                                            Canvas.SetLeft(ie.isoProp, offsetLeft + (startX + (endX - startX) / 2) * meterToPix_ + 0);
                                            Canvas.SetTop(ie.isoProp, offsetTop + (startY + (endY - startY) / 2) * meterToPix_ - 0);
                                            Panel.SetZIndex(ie.isoProp, 2);
                                        }
                                    }
                                }
                                else if (ie.randTyp == EdgeType.freierRand)
                                {
                                    if (canvas.Name != "ReportCanvas")
                                    {
                                        // Free-edge elements use their own draw points. Their
                                        // panel is shown on every canvas except
                                        // ZeichenfeldErgebnis, and on no canvas named
                                        // ReportCanvas.
                                        double startX = ie.drawStartPoint.X;
                                        double startY = ie.drawStartPoint.Y;
                                        double endX = ie.drawEndPoint.X;
                                        double endY = ie.drawEndPoint.Y;
                                        if (ie.isoProp == null)
                                            Calc.SetIsoPropView(ie, position);

                                        if (canvas != MainWindow.ZeichenfeldErgebnis)
                                        {
                                            ie.isoProp.posNr = ie.posNr;
                                            ie.isoProp.rbGelenkig.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbEingespannt.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbFiller.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbBruestung.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbRand.GroupName = ie.posNr.ToString();
                                            ie.isoProp.rbcv30.GroupName = "cv" + ie.posNr.ToString();
                                            ie.isoProp.rbcv35.GroupName = "cv" + ie.posNr.ToString();
                                            ie.isoProp.rbcv50.GroupName = "cv" + ie.posNr.ToString();
                                            if (ie.isoProp.Parent == null)
                                                canvas.Children.Add(ie.isoProp);
                                            Canvas.SetLeft(ie.isoProp, offsetLeft + (startX + (endX - startX) / 2) * meterToPix_ + 0);
                                            Canvas.SetTop(ie.isoProp, offsetTop + (startY + (endY - startY) / 2) * meterToPix_ - 0);
                                            Panel.SetZIndex(ie.isoProp, 2);
                                        }
                                    }
                                }
                                if (canvas.Name != "ReportCanvas")
                                {
                                    // Expects ie.isoProp to be set for every element that reaches
                                    // this point, whichever branch above handled it. Rounding to 5
                                    // decimals lets lengths such as 0.30000000000000004 match 0.3,
                                    // 0.4 or 0.5.
                                    if (position.BalkonTyp == BalconyType.Free && (Math.Round(ie.length,5) == 0.3 || Math.Round(ie.length, 5) == 0.4 || Math.Round(ie.length, 5) == 0.5))
                                        ie.isoProp.ckKurzEle.Visibility = Visibility.Visible;
                                    else
                                        ie.isoProp.ckKurzEle.Visibility = Visibility.Collapsed;

                                    // The second checkbox appears only for 0.5 m elements that are
                                    // not yet marked isCE, and only when the damping type is
                                    // ISOPRO120.
                                    if (position.BalkonTyp == BalconyType.Free && Math.Round(ie.length,5) == 0.5 && !ie.isCE && position.DaemmungTyp == DampingType.ISOPRO120)
                                        ie.isoProp.ckCEEle.Visibility = Visibility.Visible;
                                    else
                                        ie.isoProp.ckCEEle.Visibility = Visibility.Collapsed;
                                }
                            }

                            // The chain for a list runs from the first element's draw start to the
                            // last element's draw end.
                            double length = fe.GetLengthOfEleList(ieList);
                            int index = fe.eleLists.IndexOf(ieList);
                            double startX2 = ieList[0].drawStartPoint.X;
                            double startY2 = ieList[0].drawStartPoint.Y;
                            double endX2 = ieList.Last().drawEndPoint.X;
                            double endY2 = ieList.Last().drawEndPoint.Y;

                            // Gives the direction per unit of the list length. For example, (0,0)
                            // to (3,4) with length 5 gives dx 0.6 and dy 0.8. A length of zero
                            // gives infinite or NaN values rather than an exception.
                            double dx = (endX2 - startX2) / length;
                            double dy = (endY2 - startY2) / length;
                            if (canvas.Name != "ReportCanvas")
                            {
                                // An editable chain, registered in massEditsList with its list
                                // index, is created only when the edge is split into several lists
                                // and the list does not start with a parapet. Otherwise a plain
                                // text chain is drawn.
                                if (ieList[0].randTyp != EdgeType.bruestung && fe.eleLists.Count > 1)
                                {
                                    MassBoxEleList me = new MassBoxEleList(fe, index);
                                    me.Background = Const.farbeEditsInGrafik;
                                    fe.massEditsList.Add(me);
                                    Masskette_Edit(canvas, startX2, endX2, startY2, endY2, dx, dy, me);
                                }
                                else
                                {
                                    Masskette_Textblock(canvas, startX2, endX2, startY2, endY2, dx, dy);
                                }
                            }
                        }
                    // Edge controls and the edge line are placed only on the two editor canvases.
                    if (canvas == MainWindow.ZeichenfeldStandard || canvas == MainWindow.ZeichenfeldFree)
                    {
                        double startX = fe.startPoint.X;
                        double startY = fe.startPoint.Y;
                        double endX = fe.endPoint.X;
                        double endY = fe.endPoint.Y;
                        double midX = (startX + endX) / 2;
                        double midY = (startY + endY) / 2;
                        double fLength = fe.GetLength();
                        // Places the control 40 px perpendicular to the edge, at (-40·uy, +40·ux)
                        // from its midpoint. A horizontal edge from (0,0) to (2,0) puts it 40 px
                        // below the midpoint, and a vertical edge from (0,0) to (0,2) puts it 40
                        // px to the left.
                        double offset = 40 * (endY - startY) / fLength;
                        double offsety = 40 * (endX - startX) / fLength;

                        // The edge control is created once per edge and reused. Its captions are
                        // reloaded from Sprachliste on every draw.
                        if (fe.edgeProp == null)
                            fe.edgeProp = new EdgeProperties(fe) { Width = 24, Height = 24 };

                        fe.edgeProp.gbRandeinteilung.Header = MainWindow.Sprachliste[410];
                        fe.edgeProp.tbAnz.Text = MainWindow.Sprachliste[411] + "  ";
                        fe.edgeProp.btAddNode.Content = MainWindow.Sprachliste[412];
                        fe.edgeProp.btDelNode.Content = MainWindow.Sprachliste[366];

                        // The area panel is shown when the edge starts with a drawn element type.
                        // It is forced visible further down whenever the edge has more than one
                        // list.
                        if (fe.eleLists[0][0].randTyp == EdgeType.eingespannt ||
                            fe.eleLists[0][0].randTyp == EdgeType.gelenkig ||
                            fe.eleLists[0][0].randTyp == EdgeType.filler)
                        {
                            fe.edgeProp.panelBereiche.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            fe.edgeProp.panelBereiche.Visibility = Visibility.Collapsed;
                        }
                        Canvas.SetLeft(fe.edgeProp, offsetLeft + midX * meterToPix_ - offset);
                        Canvas.SetTop(fe.edgeProp, offsetTop + midY * meterToPix_ + offsety);
                        Panel.SetZIndex(fe.edgeProp, 4);
                        if (fe.edgeProp.Parent == null)
                            canvas.Children.Add(fe.edgeProp);

                        // The combo index is the list count minus one, so one list selects index 0
                        // and three lists select index 2.
                        if (fe.edgeProp != null)
                            fe.edgeProp.cbAnz.SelectedIndex = fe.eleLists.Count - 1;
                        if (fe.eleLists.Count > 1)
                            fe.edgeProp.panelBereiche.Visibility = Visibility.Visible;

                        // The line's own coordinates are unshifted pixels, and the whole Line is
                        // then offset by offsetLeft and offsetTop on the canvas.
                        fe.edgeLine.X1 = startX * meterToPix_;
                        fe.edgeLine.Y1 = startY* meterToPix_;
                        fe.edgeLine.X2 = endX * meterToPix_;
                        fe.edgeLine.Y2 = endY * meterToPix_;
                        fe.edgeLine.Stroke = Const.farbeEdgeNodes;
                        Canvas.SetLeft(fe.edgeLine, offsetLeft);
                        Canvas.SetTop(fe.edgeLine, offsetTop);
                        Panel.SetZIndex(fe.edgeLine, 3);
                        if (fe.edgeLine.Parent == null)
                            canvas.Children.Add(fe.edgeLine);
                    }
                }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
