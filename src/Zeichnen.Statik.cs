/*
 * Draws the plan view of one balcony position onto a WPF canvas, working from the lengths, flags
 * and lists of an IsoPosition_. A first switch on the balcony type turns those lengths into corner
 * coordinates. The coordinates are stored in two 100-slot arrays, x and y, grouped in bands: 10–17
 * for the upper deck ring, 20–23 for the front deck line, 30 onward for the balcony slab and 40–44
 * for column positions. Later switches read the same slots back to draw outlines, insulation
 * elements, columns, editable and report dimension chains and railing loads, so the first switch
 * must fill a band before anything reads it. When the target is the free-form canvas, the method
 * also places node and column grabbers and insulation check boxes, and it always ends with a small
 * axis cross at the origin.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using IsoDesign.Data;
using IsoDesign.Views;

namespace IsoDesign
{
    public partial class Zeichnen
    {
        /// <summary>
        /// Coordinates here are model values; wherever pixels are needed, this method uses
        /// offsetLeft/offsetTop plus coordinate times meterToPix_. The canvas is compared with
        /// MainWindow.ZeichenfeldFree and ZeichenfeldStandard, and its Name with "ReportCanvas", so
        /// one call serves editing and report output. An unknown BalkonTyp throws in the first
        /// switch before anything is drawn. An unknown laengenEinheit throws only after the
        /// outlines, elements, columns and editable chains are already on the canvas.
        /// </summary>
        public void Grundriss(Canvas canvas, IsoPosition_ position)
        {
            // These lists are filled from the coordinate arrays after the first switch. For a Free
            // balcony only pointsBalkonOuter receives points, so the deck, lower-edge, dashed and
            // front-line lists reach their draw calls empty.
            var pointsDecke = new PointCollection();
            var pointsBalkon1 = new PointCollection();
            var pointsBalkonUntererRand = new PointCollection();
            var pointsBalkonOuter = new PointCollection();
            var pointsSeitenBalkon = new PointCollection();
            var pointsStrichLinie = new PointCollection();
            // Passed, together with randPixDichte, to every Stuetze call below, so all column
            // symbols share one size.
            const double radius = 0.1;
            const double randPixDichte = radius;
            // Slots are used by band, not in sequence, so most stay zero. For a Free shape, the
            // edge start points fill the arrays from slot 30 upward, one slot per edge.
            var x = new double[100];
            var y = new double[100];
            const int strichstaerke = 1;
            // Report labels; each stays string.Empty for any type that doesn't set it, and Basic
            // never reads the two vorsprung strings. Later, laenge is reused as scratch text for
            // the per-edge and per-column labels.
            string laenge = string.Empty;
            string vorsprungX = string.Empty;
            string vorsprungY = string.Empty;
            string laengeBalkon = string.Empty;

            // Each label is the stored length times faktorLaenge, formatted with the textLaengeY1
            // mask and invariant culture, followed by einheitLaenge as unit text.
            var faktorLaenge = position.laengenEinheitWert;
            var einheitLaenge = position.laengenEinheit;
            var formatLaenge = MainWindow.textLaengeY1.Mask;
            // Equals dIso when WDVS is false and 0 otherwise. It pulls the deck edge back by dIso,
            // so a slab that starts dIso beyond that edge begins at 0. Example in Basic with dIso
            // = 0.08: with WDVS false, y[10] = −0.08 and y[30] = 0; with WDVS true, y[10] = 0 and
            // y[30] = 0.08.
            double randASdurchgestemmt = 0; // only for insideCorner and loggia
            if (!position.WDVS)
            { randASdurchgestemmt = position.dIso; }

            // Fills the coordinate bands for the chosen shape and, for every type except Free,
            // also formats the report labels.
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    // Decke oben
                    Linie(canvas, -Const.fixLx, 0.0, position.LaengeX1 + Const.fixLx, 0.0,
                          Const.farbeBauteilkanten, strichstaerke, null);
                    // The eight-point deck ring runs from the left overhang −fixLx back to depth
                    // −fixLy, across to LaengeX1 + fixLx, forward to the deck edge y[10], then
                    // along that edge through x = LaengeX1 and x = 0. Slots 13–16 share y[10], and
                    // 13/14 and 16/17 are duplicate points.
                    x[10] = -Const.fixLx; x[11] = x[10]; x[12] = position.LaengeX1 + Const.fixLx; x[13] = x[12]; x[14] = x[13]; x[15] = position.LaengeX1; x[16] = 0.0; x[17] = x[16];
                    y[10] = -randASdurchgestemmt;
                    y[11] = -Const.fixLy; y[12] = y[11]; y[13] = y[10]; y[14] = y[13]; y[15] = y[13]; y[16] = y[13]; y[17] = y[10];
                    // Decke Vorne
                    x[20] = x[10]; x[21] = x[10]; x[22] = x[12]; x[23] = x[12];
                    // The front line lies at −hWand and spans the same overhang width as the deck.
                    y[20] = -position.hWand; y[21] = y[20]; y[22] = y[20]; y[23] = y[20];
                    // For a wall connection, points 10–13 take the front-line values. Only y[11]
                    // and y[12] actually change, from −fixLy to −hWand, so the deck is drawn only
                    // hWand deep; x is unchanged because x[20..23] were copied from x[10..13]. All
                    // slab connection types leave the deck as built.
                    switch (position.AnschlussTyp)
                    {
                        case MemberType.WandUnten:
                        case MemberType.WandOben:
                            x[10] = x[20]; x[11] = x[21]; x[12] = x[22]; x[13] = x[23];
                            y[11] = y[21]; y[12] = y[22];
                            break;
                        case MemberType.BalkonPlatte:
                            break;
                        case MemberType.PlatteOben:
                            break;
                        case MemberType.PlatteUnten:
                            break;
                    }

                    // Balkon
                    x[30] = x[16]; x[31] = x[15]; x[32] = x[31]; x[33] = x[31]; x[34] = x[31]; x[35] = x[30];
                    // With these slots the slab is the rectangle from 0 to LaengeX1 and from y[30]
                    // to LaengeY1. Points 32 and 33 coincide with 31.
                    y[30] = y[10] + position.dIso; // Start im Iso
                    y[31] = y[30]; y[32] = y[30]; y[33] = y[30];
                    y[34] = position.LaengeY1; y[35] = y[34];
                    // Stützen
                    x[40] = x[35] + position.ColDistanceX; x[41] = x[32] - position.ColDistanceX;
                    // With both middle columns enabled, the 3.4 gap between the outer columns is
                    // split in thirds: x[42] ≈ 1.433 and x[43] ≈ 2.567. Otherwise both slots hold
                    // the midpoint 2.0, so a single enabled middle column lands in the centre.
                    if (position.Col2Lever && position.Col3Lever)
                    {
                        x[42] = x[40] + (position.LaengeX1 - 2 * position.ColDistanceX) / 3; x[43] = x[40] + (position.LaengeX1 - 2 * position.ColDistanceX) * 2 / 3;
                    }
                    else
                    {
                        x[42] = x[40] + (position.LaengeX1 - 2 * position.ColDistanceX) / 2; x[43] = x[40] + (position.LaengeX1 - 2 * position.ColDistanceX) / 2;
                    }
                    // Every column shares one row, set ColDistanceY in from the far slab edge
                    // y[35].
                    y[40] = y[35] - position.ColDistanceY; y[41] = y[40]; y[42] = y[40]; y[43] = y[40];

                    // Example: LaengeX1 = 4 with factor 1, a mask of 0.00 and unit m gives "4.00
                    // m".
                    laenge = string.Format("{0} {1}", (position.LaengeX1 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                    laengeBalkon = string.Format("{0} {1}", (position.LaengeY1 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                    break;

                // The loggia deck is a U around the opening. It runs from (−fixLx, LaengeY2) back
                // to −fixLy, across to LaengeX2 + fixLx, forward to LaengeY2, then inward along
                // the sides to the rear edge at y = −randASdurchgestemmt, with x from
                // −randASdurchgestemmt to LaengeX2 + randASdurchgestemmt.
                case BalconyType.Loggia:
                    // Decke oben
                    x[10] = -Const.fixLx; x[11] = x[10]; x[12] = position.LaengeX2 + Const.fixLx; x[13] = x[12]; x[14] = position.LaengeX2 + randASdurchgestemmt; x[15] = x[14]; x[16] = -randASdurchgestemmt; x[17] = x[16];
                    y[10] = position.LaengeY2;
                    y[11] = -Const.fixLy; y[12] = y[11]; y[13] = y[10]; y[14] = y[10]; y[15] = -randASdurchgestemmt; y[16] = y[15]; y[17] = y[10];
                    // Decke Vorne
                    x[20] = -position.hWand; x[21] = x[20]; x[22] = position.LaengeX2 + position.hWand; x[23] = x[22];
                    // The front line is a U hWand outside the opening: it starts at (−hWand,
                    // LaengeY2), goes back to y = −hWand and returns along x = LaengeX2 + hWand.
                    y[20] = y[10]; y[21] = -position.hWand; y[22] = y[21]; y[23] = y[20];
                    // Balkon
                    x[30] = position.dIso - randASdurchgestemmt; x[31] = x[15] - position.dIso; x[32] = x[31]; x[33] = x[31]; x[34] = x[31]; x[35] = x[30];
                    // The slab sits dIso inside the deck edge on the left, right and rear, and
                    // reaches KragarmY2 past LaengeY2. With WDVS false and dIso = 0.08, x[30] = 0,
                    // x[31] = LaengeX2 and y[30] = 0.
                    y[30] = y[16] + position.dIso;
                    y[31] = y[30]; y[32] = y[14] + position.KragarmY2; y[33] = y[32]; y[34] = y[32]; y[35] = y[32];

                    // Stützen
                    x[40] = position.ColDistanceX + position.dIso - randASdurchgestemmt; x[41] = position.LaengeX2 - position.ColDistanceX - position.dIso + randASdurchgestemmt;
                    // x[41] − x[40] equals LaengeX2 − 2·ColDistanceX − 2·dIso +
                    // 2·randASdurchgestemmt. The middle columns therefore split the gap between
                    // the outer two in thirds, or share its midpoint, as in Basic.
                    if (position.Col2Loggia && position.Col3Loggia)
                    {
                        x[42] = x[40] + (position.LaengeX2 - 2 * position.ColDistanceX - 2 * position.dIso + 2 * randASdurchgestemmt) / 3;
                        x[43] = x[40] + (position.LaengeX2 - 2 * position.ColDistanceX - 2 * position.dIso + 2 * randASdurchgestemmt) * 2 / 3;
                    }
                    else
                    {
                        x[42] = x[40] + (position.LaengeX2 - 2 * position.ColDistanceX - 2 * position.dIso + 2 * randASdurchgestemmt) / 2;
                        x[43] = x[40] + (position.LaengeX2 - 2 * position.ColDistanceX - 2 * position.dIso + 2 * randASdurchgestemmt) / 2;
                    }
                    y[40] = y[35] - position.ColDistanceY; y[41] = y[40]; y[42] = y[40]; y[43] = y[40];

                    // If formatting throws, the labels keep their earlier values and drawing
                    // carries on.
                    try
                    {
                        laenge = string.Format("{0} {1}", (position.LaengeX2 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        laengeBalkon = string.Format("{0} {1}", (position.LaengeY2 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        vorsprungY = string.Format("{0} {1}", (position.KragarmY2 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                    }
                    catch (Exception)
                    {
                    }
                    break;

                // The deck is an L behind and left of the balcony. It ends at x = LaengeX3 on the
                // right and y = LaengeY3 at the front, with its inner corner at
                // (−randASdurchgestemmt, −randASdurchgestemmt). Slots 12–13 and 14–15 are
                // duplicates that keep the ring at eight points.
                case BalconyType.InsideCorner:
                    // Decke oben
                    x[10] = -Const.fixLx; x[11] = x[10]; x[12] = position.LaengeX3; x[13] = x[12]; x[14] = x[12]; x[15] = x[12]; x[16] = -randASdurchgestemmt; x[17] = x[16];
                    y[10] = position.LaengeY3;
                    y[11] = -Const.fixLy; y[12] = y[11]; y[13] = y[11]; y[14] = -randASdurchgestemmt; y[15] = y[14]; y[16] = y[14]; y[17] = y[10];
                    // Decke Vorne
                    x[20] = -position.hWand; x[21] = x[20]; x[22] = x[15]; x[23] = x[22];
                    y[20] = y[10]; y[21] = -position.hWand; y[22] = y[21]; y[23] = y[22];
                    // Balkon
                    x[30] = x[16] + position.dIso; x[31] = x[15]; x[32] = x[31]; x[33] = x[31] + position.KragarmX3; x[34] = x[33]; x[35] = x[30];
                    // The slab starts dIso inside that inner corner and projects KragarmX3 past
                    // LaengeX3 and KragarmY3 past LaengeY3. For example, LaengeX3 = 3 and
                    // KragarmX3 = 1 give x[33] = x[34] = 4.
                    y[30] = y[16] + position.dIso;
                    y[31] = y[30]; y[32] = y[31]; y[33] = y[32]; y[34] = y[10] + position.KragarmY3; y[35] = y[34];
                    // Stütze
                    x[40] = x[34] - position.ColDistanceX;
                    // The single column sits ColDistanceX and ColDistanceY in from the slab's
                    // outer corner (x[34], y[34]).
                    y[40] = y[34] - position.ColDistanceY;

                    try
                    {
                        laenge = string.Format("{0} {1}", (position.LaengeX3 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        laengeBalkon = string.Format("{0} {1}", (position.LaengeY3 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        vorsprungX = string.Format("{0} {1}", (position.KragarmX3 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        vorsprungY = string.Format("{0} {1}", (position.KragarmY3 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                    }
                    catch (Exception)
                    {
                    }
                    break;

                // The deck wraps the corner in negative x and y. It spans x from −fixLx − LaengeX4
                // to −randASdurchgestemmt and y from −(fixLy + LaengeY4) to −randASdurchgestemmt,
                // and points 11 and 13 sit at −hWand.
                case BalconyType.OutsideCorner:
                    // Decke oben
                    x[10] = -Const.fixLx - position.LaengeX4; x[11] = x[10]; x[12] = x[10]; x[13] = -position.hWand; x[14] = -randASdurchgestemmt; x[15] = x[14]; x[16] = x[14]; x[17] = -position.LaengeX4;
                    y[10] = -randASdurchgestemmt;
                    y[11] = -position.hWand; y[12] = -(Const.fixLy + position.LaengeY4); y[13] = y[12]; y[14] = y[13]; y[15] = y[14] + Const.fixLy; y[16] = y[10]; y[17] = y[10];
                    // Decke Vorne
                    x[20] = x[10]; x[21] = x[20];
                    x[22] = -position.hWand; x[23] = x[22];
                    // The front line runs at y = −hWand from the far left to x = −hWand, then
                    // along x = −hWand to y[13].
                    y[20] = y[11]; y[21] = y[20]; y[22] = y[21]; y[23] = y[13];
                    // Balkon
                    x[30] = x[17]; x[31] = x[16] + position.dIso; x[32] = x[31]; x[33] = x[16] + (position.KragarmX4 + randASdurchgestemmt); x[34] = x[33]; x[35] = x[30];
                    // randASdurchgestemmt cancels in x[33] and y[34], so the slab's outer corner
                    // is exactly (KragarmX4, KragarmY4). The inner corner, point 31, is dIso past
                    // both deck edges, and the slab reaches back to −LaengeX4 and −LaengeY4.
                    y[30] = y[16] + position.dIso;
                    y[31] = y[30]; y[32] = -position.LaengeY4; y[33] = y[32]; y[34] = y[16] + (position.KragarmY4 + randASdurchgestemmt); y[35] = y[34];
                    // Stützen
                    x[40] = x[35] + position.ColDistanceX; x[41] = x[34] - position.ColDistanceX; x[42] = x[41]; x[43] = x[40] + (position.LaengeX4 + position.KragarmX4 - 2 * position.ColDistanceX) / 2; x[44] = x[41];
                    // Slots 40, 43 and 41 lie along the front row, with 43 midway, because x[41] −
                    // x[40] = LaengeX4 + KragarmX4 − 2·ColDistanceX. Slots 42, 44 and 41 lie along
                    // x[41], with 44 midway between y[42] and y[40] by the same reasoning in y.
                    y[40] = y[35] - position.ColDistanceY; y[41] = y[40]; y[42] = y[33] + position.ColDistanceY; y[43] = y[40]; y[44] = y[42] + (position.LaengeY4 + position.KragarmY4 - 2 * position.ColDistanceY) / 2;

                    try
                    {
                        laenge = string.Format("{0} {1}", (position.LaengeX4 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        laengeBalkon = string.Format("{0} {1}", (position.LaengeY4 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        vorsprungX = string.Format("{0} {1}", (position.KragarmX4 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                        vorsprungY = string.Format("{0} {1}", (position.KragarmY4 * faktorLaenge).ToString(formatLaenge, System.Globalization.CultureInfo.InvariantCulture), einheitLaenge);
                    }
                    catch (Exception)
                    {
                    }
                    break;

                case BalconyType.Free:
                    pointsBalkonOuter.Clear();
                    // Each edge adds its start point, in list order, so the closed polygon follows
                    // the edge chain. No length labels are formatted for this type.
                    var countPoints = position.FreeEdgeList.Count;
                    for (var point = 0; point < countPoints; point++)
                    {
                        x[30 + point] = position.FreeEdgeList[point].startPoint.X;
                        y[30 + point] = position.FreeEdgeList[point].startPoint.Y;

                        pointsBalkonOuter.Add(new Point(x[30 + point], y[30 + point]));
                    }

                    break;

                default:
                    // Any other balcony type stops here, before anything is drawn.
                    throw new IndexOutOfRangeException();
            }

            // Copies the bands into the point lists in a fixed order. The lower edge runs 13→17
            // and then back to 10, and the dashed line traces the deck's outer points 10→13.
            if (position.BalkonTyp != BalconyType.Free)
            {
                // Decke oben
                pointsDecke.Clear();
                pointsDecke.Add(new Point(x[10], y[10]));
                pointsDecke.Add(new Point(x[11], y[11]));
                pointsDecke.Add(new Point(x[12], y[12]));
                pointsDecke.Add(new Point(x[13], y[13]));
                pointsDecke.Add(new Point(x[14], y[14]));
                pointsDecke.Add(new Point(x[15], y[15]));
                pointsDecke.Add(new Point(x[16], y[16]));
                pointsDecke.Add(new Point(x[17], y[17]));

                pointsBalkonUntererRand.Clear();
                pointsBalkonUntererRand.Add(new Point(x[13], y[13]));
                pointsBalkonUntererRand.Add(new Point(x[14], y[14]));
                pointsBalkonUntererRand.Add(new Point(x[15], y[15]));
                pointsBalkonUntererRand.Add(new Point(x[16], y[16]));
                pointsBalkonUntererRand.Add(new Point(x[17], y[17]));
                pointsBalkonUntererRand.Add(new Point(x[10], y[10]));

                pointsStrichLinie.Clear();
                pointsStrichLinie.Add(new Point(x[10], y[10]));
                pointsStrichLinie.Add(new Point(x[11], y[11]));
                pointsStrichLinie.Add(new Point(x[12], y[12]));
                pointsStrichLinie.Add(new Point(x[13], y[13]));

                // Decke Vorne
                pointsBalkon1.Clear();
                pointsBalkon1.Add(new Point(x[20], y[20]));
                pointsBalkon1.Add(new Point(x[21], y[21]));
                pointsBalkon1.Add(new Point(x[22], y[22]));
                pointsBalkon1.Add(new Point(x[23], y[23]));

                // Balkon
                pointsBalkonOuter.Clear();
                pointsBalkonOuter.Add(new Point(x[30], y[30]));
                pointsBalkonOuter.Add(new Point(x[31], y[31]));
                pointsBalkonOuter.Add(new Point(x[32], y[32]));
                pointsBalkonOuter.Add(new Point(x[33], y[33]));
                pointsBalkonOuter.Add(new Point(x[34], y[34]));
                pointsBalkonOuter.Add(new Point(x[35], y[35]));

            }

            // These five draw calls run for every type. For Free, only the balcony outline list
            // has points.
            Polygon(canvas, pointsDecke, Const.farbeDecke, null, 1, null, "", false);
            Polyline(canvas, pointsBalkonUntererRand, Const.farbeBauteilkanten, 1, null, 1);
            Polyline(canvas, pointsStrichLinie, Const.farbeBauteilkanten, 1, Const.strichtyp, 1);
            Polyline(canvas, pointsBalkon1, Const.farbeBauteilkanten, 1, Const.strichtyp, 1);
            Polygon(canvas, pointsBalkonOuter, Const.farbeBalkon, Const.farbeBauteilkanten, 1, null, "balkon", false);

            if (position.BalkonTyp == BalconyType.Free)
            {
                // Free Edge Balcony: Grabber der Knoten
                foreach (var node1 in position.FreeEdgeNodes)
                {
                    // Grabbers and check boxes go only onto the free-form canvas. Each grabber is
                    // centred on its node: left = offsetLeft + X·meterToPix_ − grabberDiameter/2.
                    // The Parent check stops a grabber that already sits on a canvas from being
                    // added again, which WPF rejects.
                    if (canvas == MainWindow.ZeichenfeldFree)
                    {
                        Canvas.SetLeft(node1.edgeNodeGrabber, offsetLeft + node1.X * meterToPix_ - ViewEdgeNodeGrabber.grabberDiameter / 2);
                        Canvas.SetTop(node1.edgeNodeGrabber, offsetTop + node1.Y * meterToPix_ - ViewEdgeNodeGrabber.grabberDiameter / 2);
                        if (node1.edgeNodeGrabber.Parent == null) { canvas.Children.Add(node1.edgeNodeGrabber); }

                        // Insulation Edges

                        if (position.DaemmungTyp == DampingType.ISOPRO120)
                        {
                            var visible = Visibility.Visible;

                            // node1.ID indexes FreeEdgeList, so node i is paired with edge i. The
                            // box is hidden when that edge's first element has randTyp freierRand
                            // or bruestung.
                            if (position.FreeEdgeList[node1.ID].eleLists[0][0].randTyp == EdgeType.freierRand ||
                                (position.FreeEdgeList[node1.ID].eleLists[0][0].randTyp == EdgeType.bruestung))
                            { visible = Visibility.Collapsed; }
                            var idBefore = node1.ID - 1;
                            // Node 0 wraps to the last edge as its previous edge. The four
                            // conditions below (the edge type, a versatz that is nonzero after
                            // rounding to three decimals, or a wall connection) count only when
                            // that edge's last element list has entries.
                            if (node1.ID == 0) { idBefore = position.FreeEdgeNodes.Count - 1; }
                            if (position.FreeEdgeList[idBefore].eleLists.Last().Count > 0)
                            {
                                if (position.FreeEdgeList[idBefore].eleLists.Last().Last().randTyp == EdgeType.freierRand ||
                                    (position.FreeEdgeList[idBefore].eleLists.Last().Last().randTyp == EdgeType.bruestung) ||
                                    Math.Round(position.versatz, 3) != 0 ||
                                    position.AnschlussTyp == MemberType.WandOben ||
                                    position.AnschlussTyp == MemberType.WandUnten)
                                { visible = Visibility.Collapsed; }
                            }


                            node1.viewCE_Ele.Visibility = visible;
                            node1.viewCE_Ele.ckCE.Content = MainWindow.ckCEOuter.ckCE.Content;
                            // The offset −12 + 24 places the box 12 px right of and 12 px below
                            // the node in screen pixels.
                            Canvas.SetLeft(node1.viewCE_Ele, offsetLeft + node1.X * meterToPix_ - 12 + 24);
                            Canvas.SetTop(node1.viewCE_Ele, offsetTop + node1.Y * meterToPix_ - 12 + 24);
                            Panel.SetZIndex(node1.viewCE_Ele, 5);
                            if (node1.viewCE_Ele.Parent == null) { canvas.Children.Add(node1.viewCE_Ele); }

                            // Any earlier binding is cleared, then IsChecked is bound two-way to
                            // the node's hasCE with PropertyChanged updates, so ticking the box
                            // writes back at once.
                            var binding_CE_ViewInsulationEdge_IsChecked = new System.Windows.Data.Binding();
                            binding_CE_ViewInsulationEdge_IsChecked.Source = node1;
                            binding_CE_ViewInsulationEdge_IsChecked.Path = new System.Windows.PropertyPath("hasCE");
                            binding_CE_ViewInsulationEdge_IsChecked.Mode = System.Windows.Data.BindingMode.TwoWay;
                            binding_CE_ViewInsulationEdge_IsChecked.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                            System.Windows.Data.BindingOperations.ClearAllBindings(node1.viewCE_Ele.ckCE);
                            System.Windows.Data.BindingOperations.SetBinding(node1.viewCE_Ele.ckCE, DevExpress.Xpf.Editors.CheckEdit.IsCheckedProperty, binding_CE_ViewInsulationEdge_IsChecked);

                            // The image reflects hasCE only as it stood at this draw.
                            if (!node1.hasCE)
                            {
                                node1.viewCE_Ele.image.Source = MainWindow.CE_32x32;
                            }
                            else
                            {
                                node1.viewCE_Ele.image.Source = MainWindow.CESet_32x32;
                            }
                        }

                        pointsSeitenBalkon.Clear();
                        foreach (var point in pointsBalkonOuter)
                        {
                            pointsSeitenBalkon.Add(point);
                        }

                        // A dashed, unfilled copy of the balcony outline, tagged
                        // "balkonFreeMooving".
                        Polygon(canvas, pointsSeitenBalkon, null, Const.farbeBauteilkanten, 1, Const.strichtyp, "balkonFreeMooving", false);
                    }
                }
            }

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    DrawIsoElemente(canvas, position);
                    break;

                // Before the elements are drawn, the left and right iso elements get three bearing
                // offsets, and their neighbouring horizontal elements are trimmed to meet them.
                // DrawIsoElemente must run after this so it sees the new points and lengths. The
                // OffsetKurzAuflager fields are overwritten on each call.
                case BalconyType.Loggia:
                    // Links
                    // Insulation Element
                    var isoEle = position.LoggiaLeftEleList[0];
                    isoEle.bearingNodeOffsetKurzauflager = new List<Point>();
                    // The short-element length is divided by 1000, and the offsets step by half of
                    // (k − 0.4). For k = 1.0 the Y offsets are 0, −0.3 and −0.6.
                    var kurzEle = isoEle.isoTyp.Get_lengthKurzEle(isoEle.querkraftTragstufe) / 1000;
                    OffsetKurzAuflagerL1 = new Point(0, 0);
                    isoEle.bearingNodeOffsetKurzauflager.Add(OffsetKurzAuflagerL1);
                    OffsetKurzAuflagerL2 = new Point(0, -(kurzEle - 0.4) * 0.5);
                    isoEle.bearingNodeOffsetKurzauflager.Add(OffsetKurzAuflagerL2);
                    OffsetKurzAuflagerL3 = new Point(0, -(kurzEle - 0.4));
                    isoEle.bearingNodeOffsetKurzauflager.Add(OffsetKurzAuflagerL3);

                    // Horizontal Element (nur FZ und MY)
                    var element = position.LoggiaLeftEleList[1];
                    // Links
                    element.drawStartPoint.Y = isoEle.drawEndPoint.Y + isoEle.bearingNodeOffsetKurzauflager[2].Y;
                    // The horizontal element's start is moved by the third offset from the iso
                    // element's end, and drawLength is recomputed from its endpoints.
                    element.drawLength = Math.Abs(element.drawStartPoint.Y - element.drawEndPoint.Y);

                    // Rechts
                    var isoEle3 = position.LoggiaRightEleList[1];
                    //Iso
                    isoEle3.bearingNodeOffsetKurzauflager = new List<Point>();
                    kurzEle = isoEle3.isoTyp.Get_lengthKurzEle(isoEle3.querkraftTragstufe) / 1000;
                    // The right side lists the same offsets in reverse order, so index 0 holds −(k
                    // − 0.4).
                    OffsetKurzAuflagerR1 = new Point(0, -(kurzEle - 0.4));
                    isoEle3.bearingNodeOffsetKurzauflager.Add(OffsetKurzAuflagerR1);
                    OffsetKurzAuflagerR2 = new Point(0, -(kurzEle - 0.4) * 0.5);
                    isoEle3.bearingNodeOffsetKurzauflager.Add(OffsetKurzAuflagerR2);
                    OffsetKurzAuflagerR3 = new Point(0, 0);
                    isoEle3.bearingNodeOffsetKurzauflager.Add(OffsetKurzAuflagerR3);
                    // Horizontal Element (nur FZ und MY)
                    var element3 = position.LoggiaRightEleList[0];
                    // Rechts
                    element3.drawEndPoint.Y = isoEle3.drawStartPoint.Y + isoEle3.bearingNodeOffsetKurzauflager[0].Y;
                    // The right horizontal element's end is moved by the first offset from the iso
                    // element's start, mirroring the left side.
                    element3.drawLength = Math.Abs(element3.drawStartPoint.Y - element3.drawEndPoint.Y);
                    DrawIsoElemente(canvas, position);
                    break;

                case BalconyType.InsideCorner:
                    DrawIsoElemente(canvas, position);

                    break;

                case BalconyType.OutsideCorner:
                    DrawIsoElemente(canvas, position);

                    break;

                case BalconyType.Free:
                    DrawIsoElemente(canvas, position);

                    break;

                default:
                    // Unlike the first switch, an unknown type here throws
                    // ArgumentOutOfRangeException.
                    throw new ArgumentOutOfRangeException();
            }


            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    // Flag-to-slot map: Col1 → x[40] (left), Col2 → x[42], Col3 → x[43], Col4 →
                    // x[41] (right).
                    if (position.Col1Lever)
                    { Stuetze(canvas, x[40], y[40], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.Col2Lever)
                    { Stuetze(canvas, x[42], y[42], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.Col3Lever)
                    { Stuetze(canvas, x[43], y[43], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.Col4Lever)
                    { Stuetze(canvas, x[41], y[41], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    break;

                case BalconyType.Loggia:
                    // Uses the same slot order as Basic, driven by the loggia flags.
                    if (position.Col1Loggia)
                    { Stuetze(canvas, x[40], y[40], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.Col2Loggia)
                    { Stuetze(canvas, x[42], y[42], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.Col3Loggia)
                    { Stuetze(canvas, x[43], y[43], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.Col4Loggia)
                    { Stuetze(canvas, x[41], y[41], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    break;

                case BalconyType.InsideCorner:
                    if (position.ColInner)
                    { Stuetze(canvas, x[40], y[40], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    break;

                case BalconyType.OutsideCorner:
                    // Slot map: ColyOuter 40, ColxyOuter 41 near the outer corner, ColxOuter 42,
                    // ColymOuter 43 midway along the front, ColxmOuter 44 midway along x[41].
                    if (position.ColyOuter)
                    { Stuetze(canvas, x[40], y[40], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.ColxyOuter)
                    { Stuetze(canvas, x[41], y[41], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.ColxOuter)
                    { Stuetze(canvas, x[42], y[42], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.ColymOuter)
                    { Stuetze(canvas, x[43], y[43], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    if (position.ColxmOuter)
                    { Stuetze(canvas, x[44], y[44], radius, randPixDichte, Const.farbeBauteilkanten, 1, Const.strichtypKreis); }
                    break;

                case BalconyType.Free:

                    // columns
                    foreach (var eachColumnListFreeElement in position.ColumnListFree)
                    {
                        // On the free canvas each column becomes a grabber centred on its X and Y
                        // using elliDiameter; on any other canvas it is drawn as a column symbol
                        // at those coordinates.
                        if (canvas == MainWindow.ZeichenfeldFree)
                        {
                            Canvas.SetLeft(eachColumnListFreeElement.columnGrabber, offsetLeft + eachColumnListFreeElement.X * meterToPix_ -
                                                                                    ViewColumnGrabber.elliDiameter / 2);
                            Canvas.SetTop(eachColumnListFreeElement.columnGrabber, offsetTop + eachColumnListFreeElement.Y * meterToPix_ -
                                                                                   ViewColumnGrabber.elliDiameter / 2);
                            canvas.Children.Add(eachColumnListFreeElement.columnGrabber);
                        }
                        else
                        {
                            Stuetze(canvas, eachColumnListFreeElement.X, eachColumnListFreeElement.Y, radius, randPixDichte,
                                    Const.farbeBauteilkanten, 1, Const.strichtypKreis);
                        }
                    }

                    break;
            }

            // Maßkette
            if (canvas == MainWindow.ZeichenfeldStandard)
            {
                // Editable chains appear only on the standard canvas, each tied to its text box.
                // Vertical chains sit at Math.Max(x[12], x[33]), to the right of both deck and
                // slab. Basic's vertical chain starts at y[15] + randASdurchgestemmt = 0, because
                // y[15] = −randASdurchgestemmt.
                switch (position.BalkonTyp)
                {
                    case BalconyType.Free:
                        break;

                    case BalconyType.Basic:
                        MassketteH_Edit(canvas, x[17], x[15], y[35], 0, 30, MainWindow.textGrLaengeX1);
                        MassketteV_Edit(canvas, y[15] + randASdurchgestemmt, y[34], Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrLaengeY1);
                        break;

                    case BalconyType.Loggia:
                        // Adding and subtracting randASdurchgestemmt brings x[17] and x[15] back
                        // to 0 and LaengeX2, and y[15] back to 0, whatever WDVS is. The second
                        // vertical chain runs from LaengeY2 to LaengeY2 + KragarmY2.
                        MassketteH_Edit(canvas, x[17] + randASdurchgestemmt, x[15] - randASdurchgestemmt, y[35], 0, 30, MainWindow.textGrLaengeX2);
                        MassketteV_Edit(canvas, y[15] + randASdurchgestemmt, y[17], Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrLaengeY2);
                        MassketteV_Edit(canvas, y[17], y[34], Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrKragarmY2);
                        break;

                    case BalconyType.InsideCorner:
                        // Measures from 0 to LaengeX3, then from there on to x[34] = LaengeX3 +
                        // KragarmX3. In y, it measures from 0 to LaengeY3 and then on to y[34].
                        MassketteH_Edit(canvas, x[17] + randASdurchgestemmt, x[15], y[35], 0, 30, MainWindow.textGrLaengeX3);
                        MassketteV_Edit(canvas, y[15] + randASdurchgestemmt, y[17], Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrLaengeY3);
                        MassketteV_Edit(canvas, y[17], y[34], Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrKragarmY3);
                        MassketteH_Edit(canvas, x[15], x[34], y[35], 0, 30, MainWindow.textGrKragarmX3);

                        break;

                    case BalconyType.OutsideCorner:
                        // The chains run from −LaengeX4 to 0 and 0 to KragarmX4 in x, and from
                        // −LaengeY4 to 0 and 0 to KragarmY4 in y.
                        MassketteH_Edit(canvas, x[17], x[15] + randASdurchgestemmt, y[35], 0, 30, MainWindow.textGrLaengeX4);
                        MassketteV_Edit(canvas, y[15], y[17] + randASdurchgestemmt, Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrLaengeY4);
                        MassketteV_Edit(canvas, y[17] + randASdurchgestemmt, y[34], Math.Max(x[12], x[33]), 10, 0, MainWindow.textGrKragarmY4);
                        MassketteH_Edit(canvas, x[15] + randASdurchgestemmt, x[34], y[35], 0, 30, MainWindow.textGrKragarmX4);

                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // Maßkette für Report

            // Format für die Beschriftungen der Maße im Report
            var format = "";
            // Report numbers use two decimals for metres and whole numbers for cm and mm.
            switch (position.laengenEinheit)
            {
                case "m": format = "0.00"; break;
                case "cm":
                case "mm":
                    format = "0"; break;
                default: throw new IndexOutOfRangeException();
            }

            // Die jeweilige Länge der Kanten des Freiformbalkons muss einzeln beschriftet werden.
            if (canvas.Name == "ReportCanvas" && position.BalkonTyp == BalconyType.Free)
            {
                // Horizontalmaße (Länge der Kanten)
                foreach (var edge in position.FreeEdgeList)
                {
                    // is1 is −1 for edges running toward smaller x. The chain sits (7 − 37·is1) px
                    // from the start point, converted to metres: 30 px toward negative y when is1
                    // = 1, and 44 px toward positive y when is1 = −1. An edge with no x extent
                    // counts as is1 = 1 and still gets a "0" label.
                    var diff = edge.endPoint.X - edge.startPoint.X;
                    var is1 = diff < 0 ? -1 : 1;
                    laenge = (Math.Abs(diff) * position.laengenEinheitWert).ToString(format);
                    var start = edge.startPoint.X;
                    var end = edge.endPoint.X;
                    var height = edge.startPoint.Y + (7 - 37 * is1) / meterToPix_;
                    MassketteH(canvas, start, end, height, 0, 0, laenge);
                }
                // Vertikalmaße (Länge der Kanten)
                foreach (var edge in position.FreeEdgeList)
                {
                    // A vertical chain sits 30 px right of the edge's start point when the edge
                    // runs toward larger y, and 30 px left of it otherwise.
                    var diff = edge.endPoint.Y - edge.startPoint.Y;
                    var is1 = diff < 0 ? -1 : 1;
                    laenge = (Math.Abs(diff) * position.laengenEinheitWert).ToString(format);
                    var horCoord = edge.startPoint.X + 30 * is1 / meterToPix_;
                    var start = edge.startPoint.Y;
                    var end = edge.endPoint.Y;
                    MassketteV(canvas, start, end, horCoord, 0, 0, laenge);
                }
            }

            // Balkonlängen (gesamt)
            if (canvas.Name == "ReportCanvas")
            {
                switch (position.BalkonTyp)
                {
                    case BalconyType.Free:
                        break;

                    case BalconyType.Basic:
                        MassketteH(canvas, x[17], x[15], y[35], 0, 20, laenge);
                        MassketteV(canvas, y[15], y[34], Math.Max(x[12], x[33]), 10, 0, laengeBalkon);
                        break;

                    case BalconyType.Loggia:
                        MassketteH(canvas, x[17], x[15], y[35], 0, 20, laenge);
                        MassketteV(canvas, y[15], y[17], Math.Max(x[12], x[33]), 10, 0, laengeBalkon);
                        MassketteV(canvas, y[17], y[34], Math.Max(x[12], x[33]), 10, 0, vorsprungY);
                        break;

                    case BalconyType.InsideCorner:
                        MassketteH(canvas, x[17], x[15], y[35], 0, 20, laenge);
                        MassketteV(canvas, y[15], y[17], Math.Max(x[12], x[33]), 10, 0, laengeBalkon);
                        MassketteV(canvas, y[17], y[34], Math.Max(x[12], x[33]), 10, 0, vorsprungY);
                        MassketteH(canvas, x[15], x[34], y[35], 0, 20, vorsprungX);
                        break;

                    case BalconyType.OutsideCorner:
                        MassketteH(canvas, x[17], x[15], y[35], 0, 20, laenge);
                        MassketteV(canvas, y[15], y[17], Math.Max(x[12], x[33]), 10, 0, laengeBalkon);
                        MassketteV(canvas, y[17], y[34], Math.Max(x[12], x[33]), 10, 0, vorsprungY);
                        MassketteH(canvas, x[15], x[34], y[35], 0, 20, vorsprungX);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }


            // Stützen Beschriftet
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    // Column chains are drawn on every canvas, and an empty list skips them. The
                    // chain steps from x = 0 through each column's X in list order and then to
                    // x[15]. For example, columns at 0.3 and 3.7 with x[15] = 4 give 0.30, 3.40
                    // and 0.30. Every segment uses the first column's Y.
                    var columnCount = position.ColumnListBasic.Count;
                    if (columnCount <= 0) break;
                    double xFrom = 0; double xTo = 0; double yPosition = position.ColumnListBasic[0].Y;
                    for (var i = 0; i < columnCount; i++)
                    {
                        xFrom = xTo;
                        xTo = position.ColumnListBasic[i].X;
                        laenge = (Math.Abs(xTo - xFrom) * position.laengenEinheitWert).ToString(format);
                        MassketteH(canvas, xFrom, xTo, yPosition, 0, -20, laenge);
                    }
                    // Abschließende Maßkette
                    xFrom = xTo;
                    laenge = (Math.Abs(x[15] - xFrom) * position.laengenEinheitWert).ToString(format);
                    MassketteH(canvas, xFrom, x[15], yPosition, 0, -20, laenge);

                    // yMasse(Stütze zum Balkonrand)
                    laenge = (yPosition * position.laengenEinheitWert).ToString(format);
                    // One vertical chain from 0 to the column row, placed at the last column's X.
                    MassketteV(canvas, 0, yPosition, xTo, 40, 0, laenge);
                    break;

                case BalconyType.Loggia:
                    columnCount = position.ColumnListLoggia.Count;
                    if (columnCount <= 0) break;
                    xFrom = 0; xTo = 0; yPosition = position.ColumnListLoggia[0].Y;
                    for (var i = 0; i < columnCount; i++)
                    {
                        xFrom = xTo;
                        xTo = position.ColumnListLoggia[i].X;
                        laenge = (Math.Abs(xTo - xFrom) * position.laengenEinheitWert).ToString(format);
                        MassketteH(canvas, xFrom, xTo, yPosition, 0, -20, laenge);
                    }
                    // Abschließende Maßkette
                    xFrom = xTo;
                    // The chain closes at LaengeX2 rather than at a slab slot, and its vertical
                    // chain is placed at the first column's X.
                    laenge = (Math.Abs(position.LaengeX2 - xFrom) * position.laengenEinheitWert).ToString(format);
                    MassketteH(canvas, xFrom, position.LaengeX2, yPosition, 0, -20, laenge);

                    // yMasse(Stütze zum Balkonrand)
                    laenge = (Math.Abs(0 - yPosition) * position.laengenEinheitWert).ToString(format);
                    xTo = position.ColumnListLoggia[0].X;
                    MassketteV(canvas, 0, yPosition, xTo, 50, 0, laenge);
                    break;
                case BalconyType.InsideCorner:
                    columnCount = position.ColumnListInner.Count;
                    if (columnCount <= 0) break;
                    // Steps both x and y from (0, 0) through the columns. Each horizontal segment
                    // is drawn at the current column's Y, and each vertical segment at its X.
                    xFrom = 0; xTo = 0; double yFrom = 0; double yTo = 0;
                    for (var i = 0; i < columnCount; i++)
                    {
                        xFrom = xTo;
                        yFrom = yTo;
                        xTo = position.ColumnListInner[i].X;
                        yTo = position.ColumnListInner[i].Y;
                        laenge = (Math.Abs(xTo - xFrom) * position.laengenEinheitWert).ToString(format);
                        MassketteH(canvas, xFrom, xTo, yTo, 0, -20, laenge);
                        laenge = (Math.Abs(yTo - yFrom) * position.laengenEinheitWert).ToString(format);
                        MassketteV(canvas, yFrom, yTo, xTo, -20, 0, laenge);
                    }
                    // Abschließende Maßkette
                    xFrom = xTo;
                    // The chain closes at x[15] = LaengeX3 and at y[34], with the vertical segment
                    // placed at the first column's X.
                    laenge = (Math.Abs(x[15] - xFrom) * position.laengenEinheitWert).ToString(format);
                    MassketteH(canvas, xFrom, x[15], yTo, 0, -20, laenge);
                    laenge = (Math.Abs(y[34] - yTo) * position.laengenEinheitWert).ToString(format);
                    xTo = position.ColumnListInner[0].X;
                    MassketteV(canvas, y[34], yTo, xTo, -20, 0, laenge);

                    break;
                case BalconyType.OutsideCorner:
                    columnCount = position.ColumnListOuter.Count;
                    if (columnCount <= 0) break;
                    // Starts at the slab corner (x[30], y[34]) = (−LaengeX4, KragarmY4) instead of
                    // the origin; the 0 first assigned to xFrom is overwritten in the loop.
                    xFrom = 0; xTo = x[30]; yFrom = 0; yTo = y[34];
                    for (var i = 0; i < columnCount; i++)
                    {
                        xFrom = xTo;
                        yFrom = yTo;
                        xTo = position.ColumnListOuter[i].X;
                        yTo = position.ColumnListOuter[i].Y;
                        laenge = (Math.Abs(xTo - xFrom) * position.laengenEinheitWert).ToString(format);
                        MassketteH(canvas, xFrom, xTo, yTo, 0, -20, laenge);
                        laenge = (Math.Abs(yTo - yFrom) * position.laengenEinheitWert).ToString(format);
                        MassketteV(canvas, yFrom, yTo, xTo, -20, 0, laenge);
                    }
                    // Abschließende Maßkette
                    xFrom = xTo;
                    // Closes at x[34] = KragarmX4 and at y[15] = −LaengeY4.
                    laenge = (Math.Abs(x[34] - xFrom) * position.laengenEinheitWert).ToString(format);
                    MassketteH(canvas, xFrom, x[34], yTo, 0, -20, laenge);
                    laenge = (Math.Abs(y[15] - yTo) * position.laengenEinheitWert).ToString(format);
                    MassketteV(canvas, y[15], yTo, xTo, -20, 0, laenge);

                    break;
                case BalconyType.Free:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Places MainWindow.ckCEOuter 30 px right of and 30 px below the drawing offset on
            // every call.
            Canvas.SetLeft(MainWindow.ckCEOuter, offsetLeft + 30);
            Canvas.SetTop(MainWindow.ckCEOuter, offsetTop + 30);

            // Geländerlast
            if (position.gBruestung > 0)
            {
                // Railing loads are drawn only when gBruestung is positive. Every non-free type
                // loads the front edge 35→34 with the textGrgRailing label, and both corner types
                // also always load 33→34.
                switch (position.BalkonTyp)
                {
                    case BalconyType.Free:
                        break;

                    case BalconyType.Basic:
                        LastGrundriss(canvas, x[35], x[34], y[35], y[34], 20, 1, MainWindow.textGrgRailing, " kN/m");
                        if (position.Umlaufend)
                        {
                            // Umlaufend adds the side edges: for Basic they run back to y[30] and
                            // y[31], and for Loggia to the deck line y[10].
                            LastGrundriss(canvas, x[35], x[35], y[35], y[30], 20, 1, null, " kN/m");
                            LastGrundriss(canvas, x[34], x[34], y[34], y[31], 20, 1, null, " kN/m");
                        }
                        break;

                    case BalconyType.Loggia:
                        LastGrundriss(canvas, x[35], x[34], y[35], y[34], 20, 1, MainWindow.textGrgRailing, " kN/m");
                        if (position.Umlaufend)
                        {
                            LastGrundriss(canvas, x[35], x[35], y[35], y[10], 20, 1, null, " kN/m");
                            LastGrundriss(canvas, x[34], x[34], y[34], y[10], 20, 1, null, " kN/m");
                        }
                        break;

                    case BalconyType.InsideCorner:
                        LastGrundriss(canvas, x[35], x[34], y[35], y[34], 20, 1, MainWindow.textGrgRailing, " kN/m");
                        LastGrundriss(canvas, x[33], x[34], y[33], y[34], 20, 1, null, " kN/m");
                        if (position.Umlaufend)
                        {
                            // The left side runs to y[10] for InsideCorner and to y[30] for
                            // OutsideCorner; both corner types add edge 32→33.
                            LastGrundriss(canvas, x[35], x[35], y[35], y[10], 20, 1, null, " kN/m");
                            LastGrundriss(canvas, x[32], x[33], y[32], y[33], 20, 1, null, " kN/m");
                        }
                        break;

                    case BalconyType.OutsideCorner:
                        LastGrundriss(canvas, x[35], x[34], y[35], y[34], 20, 1, MainWindow.textGrgRailing, " kN/m");
                        LastGrundriss(canvas, x[33], x[34], y[33], y[34], 20, 1, null, " kN/m");
                        if (position.Umlaufend)
                        {
                            LastGrundriss(canvas, x[35], x[35], y[35], y[30], 20, 1, null, " kN/m");
                            LastGrundriss(canvas, x[32], x[33], y[32], y[33], 20, 1, null, " kN/m");
                        }
                        break;

                    default:
                        throw new IndexOutOfRangeException();
                }
            }

            // Randstreifen
            foreach (var randstreifen in position.LineLoadList)
            {
                // A line load is skipped when gk + qk is zero, which includes a cancelling pair
                // such as 1.5 and −1.5.
                if (randstreifen.gk + randstreifen.qk != 0)
                {
                    LastGrundriss(canvas, randstreifen.xa, randstreifen.xe, randstreifen.ya, randstreifen.ye, 20, 1, null, " kN/m");
                }
            }
            // Koordinatensystem
            // x-Achse
            Linie(canvas, 0, 0, 20 / meterToPix_, 0, Const.farbeKOSystem, strichstaerke, null);
            // The arrow stroke runs from the tip at 20 px back to (14, −3) px; the y arrow below
            // mirrors it as (−3, 14).
            Linie(canvas, 20 / meterToPix_, 0, 14 / meterToPix_, -3 / meterToPix_, Const.farbeKOSystem, strichstaerke, null);
            var xText = new TextBlock
            {
                Text = "x",
                Foreground = Const.farbeKOSystem
            };
            // The labels are placed in pixels straight from offsetLeft and offsetTop, without any
            // metre conversion.
            Canvas.SetLeft(xText, offsetLeft + 20);
            Canvas.SetTop(xText, offsetTop);
            canvas.Children.Add(xText);
            // y-Achse
            Linie(canvas, 0, 0, 0, 20 / meterToPix_, Const.farbeKOSystem, strichstaerke, null);// Linie nach unten
            Linie(canvas, 0, 20 / meterToPix_, -3 / meterToPix_, 14 / meterToPix_, Const.farbeKOSystem, strichstaerke, null);// Pfeil-Linie
            var yText = new TextBlock
            {
                Text = "y",
                Foreground = Const.farbeKOSystem
            };
            Canvas.SetLeft(yText, offsetLeft + 6);
            Canvas.SetTop(yText, offsetTop + 10);
            canvas.Children.Add(yText);
        }
    }
}
