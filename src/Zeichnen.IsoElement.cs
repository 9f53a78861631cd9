/*
 * Draws one element of a position onto a WPF canvas. The element is a rectangular strip of depth
 * position.dIso along the segment from its draw start point to its draw end point. Around the
 * strip it adds bearing controls, dashed zones, bar rectangles, dimension chains, and the
 * element's edit and label controls. All geometry is computed in metres and turned into pixels
 * through the meterToPix_ scale and the offsetLeft/offsetTop shift that these partial-class
 * methods share. WPF objects cached on the element are reused across redraws; since a WPF element
 * can have only one parent, each is either attached once or detached before being moved to another
 * canvas. DrawIsoEle hands a canvas named ReportCanvas to addPosBezPrint for the position label,
 * DrawMesh draws supports and then finite-element outlines, and pointInPolyTest is a standalone
 * ray-casting test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using IsoDesign.Data;
using IsoDesign.Views;
using System.Windows.Shapes;

namespace IsoDesign
{
    public partial class Zeichnen
    {
        /// <summary>
        /// Draws the strip first, then bearings, zones and bars, then measures and controls. Every
        /// exception inside is swallowed by the outer catch. That leaves whatever was already added
        /// on the canvas and skips the rest, including the edit controls and the hiding of corner
        /// property views. drawMeasure only turns the dimension chains off.
        /// </summary>
        public void DrawIsoEle(Canvas canvas, IsoElementInfo ele, IsoPosition_ position, bool drawMeasure = true,bool hasGrabber=false)
        {
            double dballon = 0;
            if (position.BalkonTyp == BalconyType.Free)
                dballon = 1;
            try
            {
                // d and l are in metres, the same units as the bar sizes below, which arrive in
                // millimetres and are divided by 1000; pixels come only from meterToPix_.
                double d = position.dIso;
                double l = ele.GetDrawLength();
                double x1 = ele.drawStartPoint.X;
                double y1 = ele.drawStartPoint.Y;
                double x2 = ele.drawEndPoint.X;
                double y2 = ele.drawEndPoint.Y;

                // For a short element with a hinged edge, both ends can be moved vertically by the
                // bearing node offsets. Entries 0 and 2 are read, so a non-empty list must hold at
                // least three.
                if (ele.isKurzEle && ele.randTyp == EdgeType.gelenkig)
                {
                    if (ele.bearingNodeOffsetKurzauflager.Count > 0)
                    {
                        // The shift is applied only when the shifted ends would differ in height
                        // by more than 0.1. For example, y1 = y2 = 0 with offsets 0 and 0.2 gives
                        // 0.2 > 0.1, so both ends move and the strip tilts; offsets 0 and 0.05
                        // leave the original ends.
                        var changed = Math.Abs((y2 + ele.bearingNodeOffsetKurzauflager[2].Y) - y1 - ele.bearingNodeOffsetKurzauflager[0].Y) > 0.1;
                        if (changed)
                        {
                            y1 = y1 + ele.bearingNodeOffsetKurzauflager[0].Y;
                            y2 = y2 + ele.bearingNodeOffsetKurzauflager[2].Y;
                            // After the shift l is the distance between the shifted ends, so the
                            // direction below stays a unit vector.
                            l = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
                        }
                    }
                }


                // (cx, cy) is the unit direction from start to end, and the code uses (-cy, cx) as
                // the normal across the strip depth. For a segment along +x that gives cx = 1, cy
                // = 0 and normal (0, 1).
                double cx = (x2 - x1) / l;
                double cy = (y2 - y1) / l;
                // The midpoint anchors the property view, product lists and print label placed
                // near the end of this method.
                double midx = x1 + (x2 - x1) / 2;
                double midy = y1 + (y2 - y1) / 2;


                int druckTyp = ele.momentenTragstufe;
                int querTyp = ele.querkraftTragstufe;

                var bewPoint = new double[] { 0.0, 0.0, 0.0, 0.0 };
                var bewPointY = new double[] { 0.0, 0.0, 0.0, 0.0 };




                // ddd is a 0.01 inset that keeps the dashed zones just off the strip ends and
                // edges.
                double ddd = 0.01;

                // The step used to look up the bearing count is the shear step for a hinged edge
                // and the moment step otherwise.
                int tragstufe = druckTyp;
                if (ele.randTyp == EdgeType.gelenkig)
                    tragstufe = querTyp;

                // The bearing count is the larger of the plain count and the sum of the plus and
                // minus counts. When it is zero, no bearing controls are drawn.
                int dLagerTyp = Math.Max(ele.isoTyp.Get_AnzDLager(tragstufe), ele.isoTyp.Get_AnzDLagerPlus(querTyp, druckTyp) + ele.isoTyp.Get_AnzDLagerMinus(querTyp, druckTyp));

                // rot only carries the segment angle in degrees from the +x axis (AngleBetween
                // returns a value in the range -180 to 180), reused for each bearing control.
                RotateTransform rot = new RotateTransform();
                Vector v1 = new Vector(1, 0);
                Vector v2 = new Vector(x2 - x1, y2 - y1);
                double angle = Vector.AngleBetween(v1, v2);
                rot.Angle = angle;

                PointCollection p4 = new PointCollection();
                PointCollection bewInnen = new PointCollection();
                PointCollection bewAussen = new PointCollection();

                // Corners in order: start, end, end pushed by d along the normal, start pushed by
                // d, so the polygon closes around the strip.
                p4.Add(new Point(x1, y1));
                p4.Add(new Point(x1 + l * cx, y1 + l * cy));
                p4.Add(new Point(x1 + l * cx - d * cy, y1 + l * cy + d * cx));
                p4.Add(new Point(x1 - d * cy, y1 + d * cx));

                ele.farbeWD = ele.isoTyp.Get_farbeWD();
                Polygon(canvas, p4, ele.farbeWD, Const.farbeBauteilkanten, 1, null, "", ele.isoTyp.hatched());

                // These flags steer which slot types GetDLTyp returns and whether bearing
                // reinforcement is drawn further down.
                bool isQS = ele.isoTyp is IP120QS || ele.isoTyp is IP120QQS;
                bool isQ = ele.isoTyp is IP120Q;
                bool isQZ = ele.isoTyp is IP120QZ;
                bool isQSZ = ele.isoTyp is IP120QSZ;



                if (dLagerTyp > 0)
                {
                    DL DL1 = new DL(l);
                    for (int i = 0; i < DL1.SpacesCount; i++)
                    {
                        // Slot types 1 to 3 get a bearing control here. Type 0 gets nothing, and
                        // types 4 and above are drawn as bearing reinforcement further down.
                        int dle = DL1.GetDLTyp(querTyp, dLagerTyp, i, isQS, isQ, isQZ, isQSZ);

                        if ((dle != 0) && (dle < 4))
                        {
                            DruckLager dl = new DruckLager();

                            // The control's own coordinates are scaled by 0.001 * meterToPix_, one
                            // control unit per millimetre of drawing, then rotated, then moved.
                            // TransformGroup applies its children in this order; swapping them
                            // would rotate about another point or scale the translation.
                            TransformGroup group = new TransformGroup();
                            ScaleTransform scale = new ScaleTransform();
                            scale.ScaleX = 0.001 * meterToPix_;
                            scale.ScaleY = 0.001 * meterToPix_;
                            TranslateTransform trl = new TranslateTransform();
                            // The translation is the point DL.Abstand[i] metres along the strip
                            // from the start, in pixels; Canvas.Left/Top then add
                            // offsetLeft/offsetTop on top.
                            trl.X = (x1 + DL.Abstand[i] * cx) * meterToPix_;
                            trl.Y = (y1 + DL.Abstand[i] * cy) * meterToPix_;
                            RotateTransform trans = new RotateTransform();
                            // The extra 90 degrees means a control drawn along its own x axis ends
                            // up along the strip's normal.
                            trans.Angle = rot.Angle + 90;
                            group.Children.Add(scale);
                            group.Children.Add(trans);
                            group.Children.Add(trl);

                            dl.RenderTransform = group;

                            // Slot types 2 and 3 get their own fill colours, while type 1 keeps
                            // the control's default fill.
                            if (dle == 2)
                                dl.dlRand.Fill = Const.farbePolCon;
                            if (dle == 3)
                                dl.dlRand.Fill = Const.farbePelteNexGreen;

                            Canvas.SetLeft(dl, offsetLeft);
                            Canvas.SetTop(dl, offsetTop);

                            canvas.Children.Add(dl);
                        }
                    }
                }




                // Bar count, diameter, far-side length and baseline-side length stay zero unless
                // the edge is clamped or hinged. A clamped edge reads the ZStab tables at the
                // moment step; a hinged edge reads the QStab tables at both steps.
                int anzQStabS = 0;
                double QS_d = 0;
                double QS_lbd = 0;
                double QS_lbd_dcke = 0;


                if (ele.randTyp == EdgeType.eingespannt)
                {
                    // The table count is treated as a count per metre and scaled by the length.
                    // For example, 4 per metre over 1.2 m gives Math.Round(4.8) = 5. Math.Round
                    // uses banker's rounding, so 2.5 gives 2.
                    anzQStabS = (int)Math.Round(ele.isoTyp.Get_Anz_ZStab(druckTyp) * l / 1);
                    QS_d = ele.isoTyp.Get_D_ZStab(druckTyp) / 1000.0; //Durchmesser
                    QS_lbd = ele.isoTyp.Get_Lbd_ZStab_Balkon(druckTyp) / 1000.0; //Länge
                    QS_lbd_dcke = ele.isoTyp.Get_Lbd_ZStab_Decke(druckTyp) / 1000.0;

                    // Wall connections take the baseline-side length from a separate table.
                    if (position.AnschlussTyp == MemberType.WandOben || position.AnschlussTyp == MemberType.WandUnten)
                        QS_lbd_dcke = ele.isoTyp.Get_Lbd_ZStab_Decke_Wand(druckTyp) / 1000.0;
                }
                else if (ele.randTyp == EdgeType.gelenkig)
                {
                    anzQStabS = (int)Math.Round(ele.isoTyp.Get_Anz_QStabS(querTyp, druckTyp) * l / 1);
                    // A short element takes the table count as it is, without scaling by length.
                    if (ele.isKurzEle)
                        anzQStabS = (int)Math.Round((double)ele.isoTyp.Get_Anz_QStabS(querTyp, druckTyp) * 1);
                    QS_d = ele.isoTyp.Get_D_QStabS(querTyp, druckTyp) / 1000.0;
                    QS_lbd = ele.isoTyp.Get_Lbd_QStab_Balkon(querTyp, druckTyp) / 1000.0;
                    QS_lbd_dcke = ele.isoTyp.Get_Lbd_QStab_Decke(querTyp, druckTyp) / 1000.0;
                }

                // qs_dx is the spacing for evenly spread bars and stays 0 when there are none,
                // which keeps the division from running with a zero count.
                double qs_dx = 0.0;
                if (anzQStabS != 0)
                    qs_dx = l / anzQStabS;


                // The dashed zone width is the far-side bar length plus the concrete cover picked
                // by BetondeckungIndex, converted from millimetres.
                double QS_d_top = QS_lbd + Const.Betondeckung[position.BetondeckungIndex] / 1000.0;

                // First zone: a strip beyond the far edge, starting d + ddd along the normal and
                // reaching QS_d_top - 2*ddd further out, inset by ddd at both ends.
                bewPoint[0] = x1 + ddd * cx - ddd * cy - d * cy;
                bewPointY[0] = y1 + ddd * cx + ddd * cy + d * cx;

                bewPoint[1] = bewPoint[0] + (l - 2 * ddd) * cx;
                bewPointY[1] = bewPointY[0] + (l - 2 * ddd) * cy;

                bewPoint[2] = bewPoint[1] - (QS_d_top - 2 * ddd) * cy;
                bewPointY[2] = bewPointY[1] + (QS_d_top - 2 * ddd) * cx;

                bewPoint[3] = bewPoint[0] - (QS_d_top - 2 * ddd) * cy;
                bewPointY[3] = bewPointY[0] + (QS_d_top - 2 * ddd) * cx;

                bewInnen.Add(new Point(bewPoint[0], bewPointY[0]));
                bewInnen.Add(new Point(bewPoint[1], bewPointY[1]));
                bewInnen.Add(new Point(bewPoint[2], bewPointY[2]));
                bewInnen.Add(new Point(bewPoint[3], bewPointY[3]));


                // Second zone: the mirror strip behind the baseline, from ddd to QS_d_top - ddd
                // against the normal, with the same width QS_d_top.
                bewPoint[0] = x1 + ddd * cx + ddd * cy;
                bewPointY[0] = y1 - ddd * cx + ddd * cy;

                bewPoint[1] = bewPoint[0] + (l - 2 * ddd) * cx;
                bewPointY[1] = bewPointY[0] + (l - 2 * ddd) * cy;

                bewPoint[2] = bewPoint[1] + (QS_d_top - 2 * ddd) * cy;
                bewPointY[2] = bewPointY[1] - (QS_d_top - 2 * ddd) * cx;

                bewPoint[3] = bewPoint[0] + (QS_d_top - 2 * ddd) * cy;
                bewPointY[3] = bewPointY[0] - (QS_d_top - 2 * ddd) * cx;


                bewAussen.Add(new Point(bewPoint[0], bewPointY[0]));
                bewAussen.Add(new Point(bewPoint[1], bewPointY[1]));
                bewAussen.Add(new Point(bewPoint[2], bewPointY[2]));
                bewAussen.Add(new Point(bewPoint[3], bewPointY[3]));

                // Edges of type filler get no zones and no bars.
                if (ele.randTyp != EdgeType.filler)
                {
                    try
                    {
                        // The cached zone polygon is attached and filled only while it has no
                        // parent. If it already sits on a canvas, a new half-transparent dashed
                        // copy is drawn, so the cached one is not pulled off its canvas. Each
                        // block has its own empty catch, so a failure here does not stop the bars
                        // below.
                        if (ele.polygonBewAussen.Parent == null)
                        {
                            canvas.Children.Add(ele.polygonBewAussen);
                            ele.polygonBewAussen.Points = getTransformedPoints(bewInnen);
                            ele.polygonBewAussen.Stroke = Const.farbeBauteilkanten;
                            ele.polygonBewAussen.StrokeDashArray = Const.strichtyp;

                            Canvas.SetLeft(ele.polygonBewAussen, offsetLeft);
                            Canvas.SetTop(ele.polygonBewAussen, offsetTop);
                        }
                        else
                        {
                            Polygon PolBewAussen = new Polygon();
                            PolBewAussen.Points = getTransformedPoints(bewInnen);
                            PolBewAussen.StrokeMiterLimit = 1;
                            PolBewAussen.StrokeThickness = 1;
                            PolBewAussen.Opacity = 0.5;
                            PolBewAussen.StrokeDashArray = Const.strichtyp;
                            PolBewAussen.Stroke = Const.farbeBauteilkanten;
                            PolBewAussen.HorizontalAlignment = HorizontalAlignment.Left;

                            PolBewAussen.VerticalAlignment = VerticalAlignment.Center;

                            canvas.Children.Add(PolBewAussen);
                            Canvas.SetLeft(PolBewAussen, offsetLeft);
                            Canvas.SetTop(PolBewAussen, offsetTop);
                        }
                    }
                    catch { }
                    try
                    {
                        // Same attach-or-copy rule for the cached polygon of the other zone.
                        if (ele.polygonBewInnen.Parent == null)
                        {
                            Canvas.SetLeft(ele.polygonBewInnen, offsetLeft);
                            Canvas.SetTop(ele.polygonBewInnen, offsetTop);
                            canvas.Children.Add(ele.polygonBewInnen);
                            ele.polygonBewInnen.Stroke = Const.farbeBauteilkanten;
                            ele.polygonBewInnen.StrokeDashArray = Const.strichtyp;
                            ele.polygonBewInnen.Points = getTransformedPoints(bewAussen);
                        }
                        else
                        {
                            Polygon PolBewInnen = new Polygon();
                            PolBewInnen.Points = getTransformedPoints(bewAussen);
                            PolBewInnen.StrokeMiterLimit = 1;
                            PolBewInnen.StrokeThickness = 1;
                            PolBewInnen.Opacity = 0.5;
                            PolBewInnen.StrokeDashArray = Const.strichtyp;
                            PolBewInnen.Stroke = Const.farbeBauteilkanten;
                            PolBewInnen.HorizontalAlignment = HorizontalAlignment.Left;
                            PolBewInnen.VerticalAlignment = VerticalAlignment.Center;

                            // Like the copy for the other zone, this copy gets the
                            // Canvas.Left/Top offset.
                            canvas.Children.Add(PolBewInnen);
                            Canvas.SetLeft(PolBewInnen, offsetLeft);
                            Canvas.SetTop(PolBewInnen, offsetTop);
                        }
                    }
                    catch { }

                    // For the two damping types checked here, bars sit at distances read from the
                    // type tables. Each of 16 slots is drawn when the occupancy table marks it for
                    // this bar count and its distance is less than ele.length.
                    if (position.DaemmungTyp == DampingType.ISOPRO120 || position.DaemmungTyp == DampingType.ISOPRO80)
                    {
                        for (int i = 0; i < 16; i++)
                        {
                            if (ele.isoTyp.Get_Zugstabbelegung(ele.isoTyp.Get_Anz_ZStab(druckTyp), i, druckTyp) && ele.isoTyp.Get_StababstandZ(i, druckTyp) < ele.length)
                            {

                                // Each bar is a rectangle QS_d wide, centred x metres along the
                                // strip. It reaches QS_lbd past the far edge (lab = QS_lbd + d)
                                // and QS_lbd_dcke behind the baseline (lbe is negative).
                                double x = ele.isoTyp.Get_StababstandZ(i, druckTyp);
                                double lab = QS_lbd + d;
                                double lbe = -QS_lbd_dcke;

                                PointCollection y = new PointCollection();
                                y.Add(new Point(x1 + (x - QS_d / 2) * cx - lab * cy, y1 + (x - QS_d / 2) * cy + lab * cx));
                                y.Add(new Point(x1 + (x - QS_d / 2) * cx - lbe * cy, y1 + (x - QS_d / 2) * cy + lbe * cx));
                                y.Add(new Point(x1 + (x + QS_d / 2) * cx - lbe * cy, y1 + (x + QS_d / 2) * cy + lbe * cx));
                                y.Add(new Point(x1 + (x + QS_d / 2) * cx - lab * cy, y1 + (x + QS_d / 2) * cy + lab * cx));

                                Polygon(canvas, y, null, Const.farbeBewehrung, 1, null);

                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < anzQStabS; i++)
                        {
                            // Otherwise bars are spread evenly with centres half a spacing in from
                            // each end. For example, l = 1.0 and 4 bars give spacing 0.25 and
                            // centres 0.125, 0.375, 0.625, 0.875.
                            double x = 0.5 * qs_dx + i * qs_dx;
                            double lab = QS_lbd + d;
                            double lbe = -QS_lbd_dcke;

                            PointCollection y = new PointCollection();
                            y.Add(new Point(x1 + (x - QS_d / 2) * cx - lab * cy, y1 + (x - QS_d / 2) * cy + lab * cx));
                            y.Add(new Point(x1 + (x - QS_d / 2) * cx - lbe * cy, y1 + (x - QS_d / 2) * cy + lbe * cx));
                            y.Add(new Point(x1 + (x + QS_d / 2) * cx - lbe * cy, y1 + (x + QS_d / 2) * cy + lbe * cx));
                            y.Add(new Point(x1 + (x + QS_d / 2) * cx - lab * cy, y1 + (x + QS_d / 2) * cy + lab * cx));

                            Polygon(canvas, y, null, Const.farbeBewehrung, 1, null);
                        }
                    }

                    // The DStab bars reuse anzQStabS. Their count uses the shear step for hinged
                    // edges and the moment step otherwise, is scaled by length unless the element
                    // is short, and is always unscaled when isCE is set.
                    int tragstufebezug = druckTyp;
                    if (ele.randTyp == EdgeType.gelenkig)
                        tragstufebezug = querTyp;
                    if (ele.isKurzEle)
                    {
                        anzQStabS = ele.isoTyp.Get_Anz_DStab(tragstufebezug);

                    }
                    else
                    {
                        anzQStabS = (int)Math.Round(ele.isoTyp.Get_Anz_DStab(tragstufebezug) * l / 1);
                    }
                    if (ele.isCE)
                        anzQStabS = ele.isoTyp.Get_Anz_DStab(tragstufebezug);
                    if (anzQStabS > 0)
                    {
                        // This spacing divides ele.drawLength rather than the local l.
                        qs_dx = ele.drawLength / anzQStabS;

                        // QS_d is overwritten with the DStab diameter here, and the bearing
                        // reinforcement below draws with this value whenever DStab bars exist.
                        QS_d = ele.isoTyp.Get_D_DStab(tragstufebezug) / 1000.0;
                        // The DStab length is used on both sides, so these bars reach equally far
                        // past the far edge and behind the baseline.
                        double DS_lbd = ele.isoTyp.Get_Lbd_DStab(druckTyp, querTyp) / 1000.0;
                        double DS_lbd_dcke = DS_lbd;

                        for (int i = 0; i < anzQStabS; i++)
                        {
                            double x = 0.5 * qs_dx + i * qs_dx;
                            double lab = DS_lbd + d;
                            double lbe = -DS_lbd_dcke;

                            PointCollection y = new PointCollection();
                            y.Add(new Point(x1 + (x - QS_d / 2) * cx - lab * cy, y1 + (x - QS_d / 2) * cy + lab * cx));
                            y.Add(new Point(x1 + (x - QS_d / 2) * cx - lbe * cy, y1 + (x - QS_d / 2) * cy + lbe * cx));
                            y.Add(new Point(x1 + (x + QS_d / 2) * cx - lbe * cy, y1 + (x + QS_d / 2) * cy + lbe * cx));
                            y.Add(new Point(x1 + (x + QS_d / 2) * cx - lab * cy, y1 + (x + QS_d / 2) * cy + lab * cx));

                            Polygon(canvas, y, null, Const.farbeBewehrung, 1, null);
                        }
                    }
                    //Lagerbewehrung
                    if (isQS || isQZ || isQSZ || isQ)
                    {
                        // Bearing reinforcement is drawn only when one of isQS, isQ, isQZ or isQSZ
                        // is set, at slots of type 4 or above. It uses the current QS_d and the
                        // lengths chosen for the edge type above.
                        var dl1=new DL(l);
                        for (int i = 0; i < dl1.SpacesCount; i++)
                        {
                            if ((dl1.GetDLTyp(querTyp, dLagerTyp, i, isQS, isQ, isQZ, isQSZ) >= 4))
                            {
                                double x = DL.Abstand[i];
                                double lab = QS_lbd + d;
                                double lbe = -QS_lbd_dcke;
                                // With vRd_GZT_min equal to 0, one bar QS_d wide is centred on the
                                // slot. Otherwise two bars are drawn with a 0.2*QS_d gap; QS_d =
                                // 0.01 gives bars from x - 0.011 to x - 0.001 and from x + 0.001
                                // to x + 0.011.
                                if (ele.vRd_GZT_min == 0)
                                {
                                    PointCollection y = new PointCollection();
                                    y.Add(new Point(x1 + (x - QS_d / 2) * cx - lab * cy, y1 + (x - QS_d / 2) * cy + lab * cx));
                                    y.Add(new Point(x1 + (x - QS_d / 2) * cx - lbe * cy, y1 + (x - QS_d / 2) * cy + lbe * cx));
                                    y.Add(new Point(x1 + (x + QS_d / 2) * cx - lbe * cy, y1 + (x + QS_d / 2) * cy + lbe * cx));
                                    y.Add(new Point(x1 + (x + QS_d / 2) * cx - lab * cy, y1 + (x + QS_d / 2) * cy + lab * cx));

                                    Polygon(canvas, y, null, Const.farbeBewehrung, 1, null);
                                }
                                else
                                {
                                    PointCollection y = new PointCollection();
                                    y.Add(new Point(x1 + (x - 1.1 * QS_d) * cx - lab * cy, y1 + (x - 1.1 * QS_d) * cy + lab * cx));
                                    y.Add(new Point(x1 + (x - 1.1 * QS_d) * cx - lbe * cy, y1 + (x - 1.1 * QS_d) * cy + lbe * cx));
                                    y.Add(new Point(x1 + (x - 0.1 * QS_d) * cx - lbe * cy, y1 + (x - 0.1 * QS_d) * cy + lbe * cx));
                                    y.Add(new Point(x1 + (x - 0.1 * QS_d) * cx - lab * cy, y1 + (x - 0.1 * QS_d) * cy + lab * cx));

                                    Polygon(canvas, y, null, Const.farbeBewehrung, 1, null);

                                    PointCollection z = new PointCollection();
                                    z.Add(new Point(x1 + (x + 1.1 * QS_d) * cx - lab * cy, y1 + (x + 1.1 * QS_d) * cy + lab * cx));
                                    z.Add(new Point(x1 + (x + 1.1 * QS_d) * cx - lbe * cy, y1 + (x + 1.1 * QS_d) * cy + lbe * cx));
                                    z.Add(new Point(x1 + (x + 0.1 * QS_d) * cx - lbe * cy, y1 + (x + 0.1 * QS_d) * cy + lbe * cx));
                                    z.Add(new Point(x1 + (x + 0.1 * QS_d) * cx - lab * cy, y1 + (x + 0.1 * QS_d) * cy + lab * cx));

                                    Polygon(canvas, z, null, Const.farbeBewehrung, 1, null);
                                }
                            }
                        }
                    }
                }
                if (drawMeasure)
                {
                    // einh is a .NET numeric format string: two decimals for metres, whole numbers
                    // for cm and mm.
                    string einh = "";
                    switch (position.laengenEinheit)
                    {
                        case "m":
                            einh = "0.00";
                            break;
                        case "cm":
                        case "mm":
                            einh = "0";
                            break;
                        default:
                            // Any other unit throws, and the outer catch then skips every step
                            // after this point.
                            throw new IndexOutOfRangeException();
                    }


                    // Free balconies get no chains. Each chain shows the segment's extent on one
                    // axis times laengenEinheitWert; an extent of 1.25 with a factor of 100 and
                    // format "0" gives "125".
                    if (position.BalkonTyp != BalconyType.Free)
                    {
                        //Horiyontales Maß
                        double wvb = Math.Abs(x2 - x1);
                        // A chain is skipped when its extent is zero. It is offset from the line
                        // by 10 px plus (QS_lbd_dcke + d) in pixels, negative for the horizontal
                        // chain and positive for the vertical one.
                        if (x1 != x2)
                            MassketteH(canvas, x1, x2, y1, 0, -10 - (QS_lbd_dcke + d) * meterToPix_, (wvb * position.laengenEinheitWert).ToString(einh));


                        //vertikales Maß!       
                        wvb = Math.Abs(y2 - y1);
                        if (y1 != y2)
                            MassketteV(canvas, y1, y2, x1, 10 + (QS_lbd_dcke + d) * meterToPix_, 0, (wvb * position.laengenEinheitWert).ToString(einh));

                    }

                }

                // A null property view is set up through Calc.SetIsoPropView before the canvas
                // check below reads it.
                if (ele.isoProp == null)
                {
                    Calc.SetIsoPropView(ele,position);
                }



                // Edit controls go only onto the two main drawing canvases. A canvas named
                // "ReportCanvas" gets the printed position label instead, and any other canvas
                // gets neither.
                if (canvas == MainWindow.ZeichenfeldStandard || canvas == MainWindow.ZeichenfeldFree)
                {
                    if (ele.isoProp != null)
                    {
                        ele.isoProp.posNr = ele.posNr;
                        // WPF radio buttons sharing a GroupName exclude each other. The edge-type
                        // buttons share "pos" + posNr and the cover buttons "cv" + posNr, so
                        // buttons of different elements do not clear each other.
                        ele.isoProp.rbGelenkig.GroupName = "pos" + ele.posNr;
                        ele.isoProp.rbEingespannt.GroupName = "pos" + ele.posNr;
                        ele.isoProp.rbFiller.GroupName = "pos" + ele.posNr;
                        ele.isoProp.rbBruestung.GroupName = "pos" + ele.posNr;
                        ele.isoProp.rbRand.GroupName = "pos" + ele.posNr;
                        ele.isoProp.rbcv30.GroupName = "cv" + ele.posNr;
                        ele.isoProp.rbcv35.GroupName = "cv" + ele.posNr;
                        ele.isoProp.rbcv50.GroupName = "cv" + ele.posNr;
                        // Cached controls are added only while they have no parent, because adding
                        // an element that already has one throws. They are then repositioned
                        // around the midpoint on every draw, with ZIndex 2 or 4 to lift them over
                        // children with a lower ZIndex.
                        if (ele.isoProp.Parent == null)
                        {
                            canvas.Children.Add(ele.isoProp);
                        }

                        Canvas.SetLeft(ele.isoProp, offsetLeft + midx * meterToPix_ + 12);
                        Canvas.SetTop(ele.isoProp, offsetTop + midy * meterToPix_ - 0);
                        Panel.SetZIndex(ele.isoProp, 2);

                        if (ele.productList == null)
                            ele.productList = new ViewProductList(ele);

                        if (ele.productList.Parent == null)
                            canvas.Children.Add(ele.productList);
                        Canvas.SetLeft(ele.productList, offsetLeft + midx * meterToPix_ - 8);
                        Canvas.SetTop(ele.productList, offsetTop + midy * meterToPix_ - 8);
                        Panel.SetZIndex(ele.productList, 2);

                        if (ele.productListPos == null)
                            ele.productListPos = new ViewProductList(ele);
                        Canvas.SetLeft(ele.productListPos, offsetLeft + midx * meterToPix_ - 8);
                        Canvas.SetTop(ele.productListPos, offsetTop + midy * meterToPix_ - 8);
                        Panel.SetZIndex(ele.productListPos, 4);

                        if (ele.EditSonderNr == null)
                            ele.EditSonderNr = new ViewSonderNr(ele);
                        if (ele.EditSonderNr.Parent == null)
                            canvas.Children.Add(ele.EditSonderNr);
                        Canvas.SetLeft(ele.EditSonderNr, offsetLeft + midx * meterToPix_ - 50);
                        Canvas.SetTop(ele.EditSonderNr, offsetTop + midy * meterToPix_ - 52);
                        Panel.SetZIndex(ele.EditSonderNr, 4);

                        // Two-way binding with UpdateSourceTrigger.PropertyChanged writes each
                        // edit of the text straight back to ele.sonderNr.
                        System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
                        binding.Source = ele;
                        binding.Path = new PropertyPath("sonderNr");
                        binding.Mode = System.Windows.Data.BindingMode.TwoWay;
                        binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                        System.Windows.Data.BindingOperations.ClearAllBindings(ele.EditSonderNr);
                        // SetBinding replaces any earlier binding on the snr text property, so
                        // repeated draws do not stack bindings.
                        System.Windows.Data.BindingOperations.SetBinding(ele.EditSonderNr.snr, DevExpress.Xpf.Editors.TextEditBase.TextProperty, binding);

                    }
                }
                else if (canvas.Name == "ReportCanvas")
                {
                    addPosBezPrint(canvas, midx, midy, ele);
                }



                // For loggias, the property views of these list-end elements are hidden each time
                // any element is drawn. An empty list makes [0] or Last() throw, and the outer
                // catch absorbs it.
                if (position.BalkonTyp == BalconyType.Loggia)
                {
                    if (position.LoggiaTopEleList[0].isoProp != null)
                    {
                        position.LoggiaTopEleList[0].isoProp.Visibility = Visibility.Hidden;
                    }
                    if (position.LoggiaTopEleList.Last().isoProp != null)
                    {
                        position.LoggiaTopEleList.Last().isoProp.Visibility = Visibility.Hidden;
                    }
                    if (position.LoggiaRightEleList[0].isoProp != null)
                    {
                        position.LoggiaRightEleList[0].isoProp.Visibility = Visibility.Hidden;
                    }
                    if (position.LoggiaLeftEleList.Last().isoProp != null)
                    {
                        position.LoggiaLeftEleList.Last().isoProp.Visibility = Visibility.Hidden;
                    }
                }

                // Inside corners hide the view of the first top element, and outside corners that
                // of the last.
                if (position.BalkonTyp == BalconyType.InsideCorner)
                {
                    if (position.InnerTopEleList[0].isoProp != null)
                    {
                        position.InnerTopEleList[0].isoProp.Visibility = Visibility.Hidden;
                    }
                }
                if (position.BalkonTyp == BalconyType.OutsideCorner)
                {
                    if (position.OuterTopEleList.Last().isoProp != null)
                    {
                        position.OuterTopEleList.Last().isoProp.Visibility = Visibility.Hidden;
                    }
                }

            }
            catch { }


        }
        /// <summary>
        /// Even-odd ray casting: counts polygon edges crossed by a ray from the point toward +x and
        /// returns true for an odd count. All coordinates are rounded to whole numbers first, and
        /// an empty polygon returns false.
        /// </summary>
        bool pointInPolyTest(Polygon poly, double pnt_x, double pnt_y)
        {
            double int_x;
            bool inside_flag = false;
            bool yflag0, xflag0;
            int poly_n = poly.Points.Count();

            // prev trails j by one and starts at the last vertex, so the closing edge from the
            // last point back to the first is tested too.
            for (int j = 0, prev = poly_n - 1; j < poly_n; prev = j++)
            {
                var x1 = System.Math.Round(poly.Points[j].X);
                var x2 = System.Math.Round(poly.Points[prev].X);
                var y1 = System.Math.Round(poly.Points[j].Y);
                var y2 = System.Math.Round(poly.Points[prev].Y);
                var x5 = System.Math.Round(pnt_x);
                var x6 = System.Math.Round(pnt_y);
                // An edge counts only if it straddles the point's y under a strict >, so a vertex
                // exactly at that y is counted for one of its two edges, not both. A horizontal
                // edge never straddles, so the division by zero it causes below has no effect.
                yflag0 = (y1 > x6) != (y2 > x6);

                int_x = (x2 - x1) * (x6 - y1) / (y2 - y1) + x1;
                xflag0 = x5 < int_x;

                // Example: square (0,0),(10,0),(10,10),(0,10) and point (5,5). The edge at x 0
                // gives int_x 0 and 5 < 0 fails; the edge at x 10 gives 5 < 10, one toggle, so the
                // result is true.
                if (yflag0 & xflag0)
                    inside_flag = !inside_flag;
            }
            return inside_flag;
        }
        /// <summary>
        /// Places the print label: a circle meterToPix_/5 px across (0.2 m at drawing scale)
        /// centred on (x, y), with the position number inside. Cached shapes are removed from their
        /// current parent first, which must be a Canvas for the cast, since an element can have
        /// only one parent.
        /// </summary>
        void addPosBezPrint(Canvas canvas, double x, double y, IsoElementInfo ele)
        {
            Ellipse elli = ele.elliPosBezPrint;
            elli.Width = this.meterToPix_ / 5;
            elli.Height = elli.Width;

            double d = elli.Width;
            Canvas.SetLeft(elli, offsetLeft + x * meterToPix_ - d / 2);
            Canvas.SetTop(elli, offsetTop + y * meterToPix_ - d / 2);

            if (elli.Parent != null)
                ((Canvas)elli.Parent).Children.Remove(elli);
            canvas.Children.Add(elli);

            var tb = ele.posBez;

            // The on-screen posBez block stays where it is when it already has a parent, and the
            // print copy posBezPrint is moved here instead.
            if (tb.Parent != null)
                tb = ele.posBezPrint;

            tb.TextAlignment = TextAlignment.Center;
            tb.Text = ele.posNr.ToString();
            // Font size is two thirds of the diameter; for example, meterToPix_ = 100 gives d = 20
            // and a font size of about 13.3.
            tb.FontSize = d * 0.66666666666666666;
            tb.Width = elli.Width;

            Canvas.SetLeft(tb, offsetLeft + x * meterToPix_ - d / 2);
            Canvas.SetTop(tb, offsetTop + y * meterToPix_ - d / 1.8);
            if (tb.Parent != null)
                ((Canvas)tb.Parent).Children.Remove(tb);
            canvas.Children.Add(tb);
        }
        /// <summary>
        /// Draws a results label from a new circle and text block on each call, so no cached shape
        /// is moved. The circle is meterToPix_/10 px across, half the print size.
        /// </summary>
        void addPosBezPrintResults(Canvas canvas, double x, double y, IsoElementInfo ele)
        {
            Ellipse elli = new Ellipse();
            elli.Stroke = Const.farbeMasse;
            elli.Fill = Const.farbeHintergrund;
            elli.HorizontalAlignment = HorizontalAlignment.Left;
            elli.VerticalAlignment = VerticalAlignment.Center;
            elli.StrokeThickness = 1.0;
            elli.Width = this.meterToPix_ / 10;
            elli.Height = elli.Width;

            double d = elli.Width;
            Canvas.SetLeft(elli, offsetLeft + x * meterToPix_ - d / 2);
            Canvas.SetTop(elli, offsetTop + y * meterToPix_ - d / 2);
            canvas.Children.Add(elli);

            var tb = new TextBlock() { Text = ele.posBez.Text };
            if (tb.Parent != null)
                tb = ele.posBezPrint;
            tb.TextAlignment = TextAlignment.Center;
            tb.Text = ele.posNr.ToString();
            tb.FontSize = d * 0.66666666666666666;
            tb.Width = elli.Width;

            Canvas.SetLeft(tb, offsetLeft + x * meterToPix_ - d / 2);
            Canvas.SetTop(tb, offsetTop + y * meterToPix_ - d / 1.8);

            canvas.Children.Add(tb);
        }
        /// <summary>
        /// Draws supports through DrawLager, then outlines each finite-element result element:
        /// quads from four nodes, triangles from three, and other types not at all. DrawLager runs
        /// outside the try, so its exceptions reach the caller. Any failure in the loop, such as a
        /// null FEResult, silently stops it and keeps the outlines drawn so far.
        /// </summary>
        public void DrawMesh(Canvas canvas, IsoPosition_ position)
        {
            DrawLager(canvas, position);

            try
            {
                var feres = position.FEResult;

                foreach (var item in feres.elementList)
                {
                    if (item.eleType == FEElementType.Quad)
                    {
                        PointCollection Drawing = new PointCollection();
                        Drawing.Add(GetPoint(feres, item.node1));
                        Drawing.Add(GetPoint(feres, item.node2));
                        Drawing.Add(GetPoint(feres, item.node3));
                        Drawing.Add(GetPoint(feres, item.node4));
                        Polygon(canvas, Drawing, null, Const.farbeBauteilkanten, 1, null);
                    }
                    if (item.eleType == FEElementType.Triangle)
                    {
                        PointCollection Drawing = new PointCollection();
                        Drawing.Add(GetPoint(feres, item.node1));
                        Drawing.Add(GetPoint(feres, item.node2));
                        Drawing.Add(GetPoint(feres, item.node3));
                        Polygon(canvas, Drawing, null, Const.farbeBauteilkanten, 1, null);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
