/*
 * Draws the cross-section of a balcony connection onto a WPF canvas. The section shows the slab or
 * wall the balcony attaches to, the balcony slab, the insulation element between them, an optional
 * precast band and support strip, then dimension chains and load bands. Schnitt fills two 100-slot
 * coordinate arrays, yy for horizontal and xx for vertical positions. It fills them first for the
 * supporting member chosen by AnschlussTyp and then for the balcony chosen by BalkonTyp; later
 * steps read fixed slot numbers, so those numbers tie all stages together. Points are built as
 * Point(yy, xx) and passed to the Polygon, Polyline, Linie, Masskette and load helpers. Dimensions
 * become editable fields on MainWindow.ZeichenfeldStandard and fixed text on a canvas named
 * ReportCanvas.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using IsoDesign.Data;
using DevExpress.Xpf.Editors;

namespace IsoDesign
{
    /// <summary>
    /// Klasse zum Zeichnen der Bauteilschnitte
    /// </summary>
    public partial class Zeichnen
    {
        /// <summary>
        /// Erstellen des Bauteilschnitts im Zeichenfenster
        /// </summary>
        /// <param name="canvas"></param>
        /// <param name="position"></param>
        /// <param name="meterToPix"></param>
        public void Schnitt(Canvas canvas, IsoPosition_ position, double meterToPix)
        {
            // Each collection becomes one drawn outline: the switches below fill them and the
            // common part draws them.
            PointCollection linienDecke = new PointCollection();
            PointCollection linienStrichDecke1 = new PointCollection();
            PointCollection linienBalkon = new PointCollection();
            PointCollection linienWand = new PointCollection();
            PointCollection linienStrichWand1 = new PointCollection();
            PointCollection linienStrichColdown = new PointCollection();
            PointCollection linienColdown = new PointCollection();
            PointCollection linienFertigteil = new PointCollection();
            // Slots are addressed by fixed numbers shared by every stage: 8–18 slab and wall,
            // 20–25 balcony, 30–33 support strip, 40–43 insulation element. Slots never written
            // keep 0. yy values become Point.X and xx values Point.Y, so xx grows downward on the
            // canvas.
            double[] yy = new double[100];
            double[] xx = new double[100];
            // Width of the support strip in slots 30–33; the strip is centred ColDistanceY in from
            // the balcony tip.
            double dy = 0.1;
            // Labels stay empty unless a balcony case sets them; they are shown only on the report
            // canvas.
            string balkonMasz = string.Empty;
            string kragarm2Masz = string.Empty;
            string hdecke = string.Empty;
            string hWand = string.Empty;
            string versatzMasz = string.Empty;
            string hBalkon = string.Empty;

            // Unit factors that turn model lengths into the shown dimension numbers: ld for plan
            // lengths, hd for heights.
            double ld = position.laengenEinheitWert;
            double hd = position.hoehenEinheitWert;

            // Local dIso is the insulation thickness the slab itself gives way to. It takes
            // position.dIso only for a BalkonPlatte without WDVS and is 0 otherwise, while
            // position.dIso is still used directly for the insulation element. E.g. BalkonPlatte
            // without WDVS and dIso 0.08 gives 0.08; with WDVS or any other connection type it
            // gives 0.
            double dIso = 0.0;
            if (position.WDVS == false)
            {
                dIso = position.dIso;
            }

            if (position.AnschlussTyp != MemberType.BalkonPlatte)
            {
                dIso = 0;
            }

            linienDecke.Clear();
            linienStrichDecke1.Clear();
            linienWand.Clear();
            linienStrichWand1.Clear();

            // Thickness of the external insulation layer, counted only when WDVS is set.
            double hWDVS_adj = 0.0;

            if (position.WDVS)
            {
                hWDVS_adj = position.hWDVS;
            }

            // Reference line past fixLy by whichever is thicker, the WDVS layer or the insulation
            // element; Loggia and InsideCorner move yy[3] further.
            yy[1] = Const.fixLy + Math.Max(hWDVS_adj, position.dIso);
            yy[2] = yy[1];
            yy[3] = yy[1];
            yy[4] = yy[3];

            // Horizontally the wall spans fixLy − hWand to fixLy, since yy[13] = fixLy − dIso −
            // (hWand − dIso). The slab ends at yy[11] = fixLy − dIso. E.g. hWand 0.25, dIso 0.08:
            // yy[11] = fixLy − 0.08, yy[13] = fixLy − 0.25, yy[17] = fixLy.
            yy[8] = 0;
            yy[9] = yy[8] + (Const.fixLy - position.hWand);
            yy[10] = yy[9];
            yy[11] = yy[8] + (Const.fixLy - dIso);
            yy[12] = yy[11];
            yy[13] = yy[12] - (position.hWand - dIso);
            yy[14] = yy[13];
            yy[15] = 0;
            yy[16] = yy[13];
            yy[17] = yy[13] + position.hWand;
            yy[18] = yy[17];

            xx[1] = -Const.fixLy;
            xx[2] = Const.fixLy;
            xx[3] = -Const.fixLy;
            xx[4] = Const.fixLy;

            // The slab top sits at −versatz, so a positive offset lifts it above the balcony top
            // at 0. The slab bottom xx[12] reaches far enough for both the slab thickness and the
            // balcony bottom. E.g. versatz 0.05, hBalkon 0.20, hDecke 0.22: xx[8] = −0.05, xx[12]
            // = −0.05 + max(0.25, 0.22) = 0.20, xx[14] = 0.17. With versatz −0.05: xx[10] = 0 and
            // xx[12] = xx[14] = 0.27.
            xx[8] = -position.versatz;
            xx[9] = xx[8];
            // Clamped at 0, so near the wall the outline reaches up to the balcony top level even
            // when the slab top xx[8] lies below it.
            xx[10] = Math.Min(0, xx[8]);
            xx[11] = xx[10];
            xx[12] = xx[8] + Math.Max(position.versatz + position.hBalkon, position.hDecke);
            xx[13] = xx[12];
            xx[14] = xx[8] + position.hDecke;
            xx[15] = xx[14];
            xx[16] = Const.fixLy;
            xx[17] = xx[16];
            xx[18] = xx[12];

            // The supporting member decides which outlines are filled. For the two wall types the
            // wall shape goes into linienDecke and linienWand stays empty.
            switch (position.AnschlussTyp)
            {
                case MemberType.BalkonPlatte:
                case MemberType.PlatteOben:
                case MemberType.PlatteUnten:
                {
                    // The slab outline starts at the cut edge yy 0 and runs along the top. It
                    // steps at the wall through 9–11, goes down the face to the slab bottom at 12
                    // and back through 13–15. The wall outline 16, 13, 18, 17 is the wall below
                    // the slab down to xx fixLy.
                    linienDecke.Add(new Point(yy[8], xx[8])); //Lage: 8 
                    linienDecke.Add(new Point(yy[9], xx[9]));
                    linienDecke.Add(new Point(yy[10], xx[10]));
                    linienDecke.Add(new Point(yy[11], xx[11]));
                    linienDecke.Add(new Point(yy[12], xx[12]));
                    linienDecke.Add(new Point(yy[13], xx[13]));
                    linienDecke.Add(new Point(yy[14], xx[14]));
                    linienDecke.Add(new Point(yy[15], xx[15]));

                    // Dashed line where the slab is cut off at yy 0.
                    linienStrichDecke1.Add(new Point(yy[8], xx[8]));
                    linienStrichDecke1.Add(new Point(yy[15], xx[15]));

                    linienWand.Add(new Point(yy[16], xx[16]));
                    linienWand.Add(new Point(yy[13], xx[13]));
                    linienWand.Add(new Point(yy[18], xx[18]));
                    linienWand.Add(new Point(yy[17], xx[17]));
                    break;
                }
                // Wall ending at the balcony: the outline runs from xx fixLy up to the balcony top
                // at 0, between yy[10] and yy[11]. With local dIso 0 here, yy[11] equals fixLy.
                case MemberType.WandUnten:
                {
                    xx[10] = 0;
                    xx[11] = xx[10];

                    linienDecke.Add(new Point(yy[16], xx[16]));
                    linienDecke.Add(new Point(yy[10], xx[10]));
                    linienDecke.Add(new Point(yy[11], xx[11]));
                    linienDecke.Add(new Point(yy[17], xx[17]));
                    break;
                }
                // Wall continuing above: the outline spans from −fixLy down to the balcony bottom
                // hBalkon. Moving xx[16] and xx[17] also moves the dashed wall cut line below to
                // the top edge.
                case MemberType.WandOben:
                {
                    xx[10] = -Const.fixLy;
                    xx[11] = xx[10];
                    xx[12] = position.hBalkon;
                    xx[13] = xx[12];
                    xx[16] = xx[10];
                    xx[17] = xx[16];

                    linienDecke.Add(new Point(yy[10], xx[10]));
                    linienDecke.Add(new Point(yy[13], xx[13]));
                    linienDecke.Add(new Point(yy[12], xx[12]));
                    linienDecke.Add(new Point(yy[11], xx[11]));
                    break;
                }
                default:
                    // Any other connection type stops before anything is added to the canvas.
                    throw new ArgumentOutOfRangeException();
            }

            // Dashed wall cut edge: at xx fixLy for slab types and WandUnten, at −fixLy for
            // WandOben.
            linienStrichWand1.Add(new Point(yy[16], xx[16]));
            linienStrichWand1.Add(new Point(yy[17], xx[17]));

            // Index zur Bestimmung von hIso
            int hh;
            // Table index from the balcony thickness: hundredths above 0.16, rounded to one
            // decimal, clamped to 0–12, then truncated by the cast. E.g. hBalkon 0.20 gives 4,
            // 0.255 gives 9 (9.5 truncated), 0.10 gives 0 and 0.35 gives 12.
            hh = (int)Math.Max(0, Math.Min(Math.Round(((position.hBalkon - 0.16) * 100), 1), 12));

            // A non-zero hIsoManuell switches to the manually chosen index, which bypasses the
            // clamp.
            if (position.hIsoManuell != 0)
            {
                hh = position.hIsoIndexMan;
            }

            // Basic, Loggia, InsideCorner and OutsideCorner each fill slots 20–25 for the balcony,
            // 30–33 for the support strip and 40–43 for the insulation element. In those four
            // types the insulation rectangle is position.dIso wide, ends at yy[20] and reaches
            // Elementhoehe[hh] / 1000 down from the balcony top.
            switch (position.BalkonTyp)
            {
                //Freier Balkon
                #region "Freier Balkon"
                case BalconyType.Basic:
                {
                    // The balcony starts at fixLy when the slab already gives way to the
                    // insulation, otherwise one insulation thickness past fixLy. E.g. dIso 0.08:
                    // fixLy without WDVS, fixLy + 0.08 with WDVS.
                    yy[20] = Const.fixLy + position.dIso - dIso; //Lage: A
                    yy[21] = Const.fixLy + position.LaengeY1; // Lage: B
                    yy[22] = yy[21]; // Lage: C
                    yy[23] = yy[20]; // Lage: D
                    // In this type slots 24 and 25 coincide with 21 and 22, so there is no
                    // separate cantilever segment.
                    yy[24] = yy[21];
                    yy[25] = yy[21];

                    // Strip dy wide, centred ColDistanceY in from the tip yy[25]. E.g. tip fixLy +
                    // 1.5 and ColDistanceY 0.2 give a strip from fixLy + 1.25 to fixLy + 1.35.
                    yy[30] = yy[25] - position.ColDistanceY - dy / 2;
                    yy[31] = yy[30];
                    yy[32] = yy[30] + dy;
                    yy[33] = yy[32];

                    yy[40] = yy[20];
                    yy[41] = yy[40];
                    yy[42] = yy[20] - position.dIso;
                    yy[43] = yy[42];

                    xx[20] = 0;
                    xx[21] = 0;
                    // The free end is hVoute thinner than the root: hBalkon thick at yy[20],
                    // hBalkon − hVoute at the tip.
                    xx[22] = position.hBalkon - position.hVoute;
                    xx[23] = position.hBalkon;
                    xx[24] = xx[21];
                    xx[25] = xx[22];

                    // The strip hangs from the balcony bottom at the tip down to xx fixLy.
                    xx[30] = Const.fixLy;
                    xx[31] = xx[22];
                    xx[32] = xx[22];
                    xx[33] = xx[30];

                    xx[40] = xx[20];
                    xx[41] = xx[40] + IsoTyp.Elementhoehe[hh] / 1000;
                    xx[42] = xx[41];
                    xx[43] = xx[40];

                    // Plan length label for the report canvas, scaled by the length unit factor.
                    balkonMasz = System.Convert.ToString(position.LaengeY1 * ld);

                    break;
                }
                #endregion
                            //Loggia
                #region "Loggia"
                case BalconyType.Loggia:
                {
                    // The reference line moves out by the loggia length.
                    yy[3] = yy[1] + position.LaengeY2;
                    yy[4] = yy[3];

                    // The balcony runs to LaengeY2 and continues KragarmY2 beyond as a cantilever.
                    // Slots 21/22 mark the loggia end on the top and bottom edges and 24/25 mark
                    // the tip. There is no haunch, so the bottom stays flat at hBalkon.
                    yy[20] = Const.fixLy + position.dIso - dIso;
                    yy[21] = Const.fixLy + position.LaengeY2;
                    yy[22] = yy[21];
                    yy[23] = yy[20];
                    yy[24] = Const.fixLy + position.LaengeY2 + position.KragarmY2;
                    yy[25] = yy[24];

                    yy[30] = yy[25] - position.ColDistanceY - dy / 2;
                    yy[31] = yy[30];
                    yy[32] = yy[30] + dy;
                    yy[33] = yy[32];

                    yy[40] = yy[20];
                    yy[41] = yy[40];
                    yy[42] = yy[20] - position.dIso;
                    yy[43] = yy[42];

                    xx[20] = 0;
                    xx[21] = 0;
                    xx[22] = position.hBalkon;
                    xx[23] = xx[22];
                    xx[24] = xx[21];
                    xx[25] = xx[22];

                    xx[30] = Const.fixLy;
                    xx[31] = xx[22];
                    xx[32] = xx[22];
                    xx[33] = xx[30];

                    xx[40] = xx[20];
                    xx[41] = xx[40] + IsoTyp.Elementhoehe[hh] / 1000;
                    xx[42] = xx[41];
                    xx[43] = xx[40];

                    balkonMasz = System.Convert.ToString(position.LaengeY2 * ld);
                    kragarm2Masz = System.Convert.ToString(position.KragarmY2 * ld);
                    break;
                }
                #endregion
                            //Gleicher Ankompletionsstoss
                #region "Gleicher Ankompletionsstoss"
                case BalconyType.InsideCorner:
                {
                    // With WDVS the reference line counts from yy[1], which already includes the
                    // thicker of WDVS and insulation; without WDVS it counts from fixLy.
                    if (position.WDVS)
                    {
                        yy[3] = yy[1] + position.LaengeY3;
                    }
                    else
                    {
                        yy[3] = Const.fixLy + position.LaengeY3;
                    }

                    yy[4] = yy[3];

                    // Same layout as Loggia, using the Y3 length and cantilever.
                    yy[20] = Const.fixLy + position.dIso - dIso;
                    yy[21] = Const.fixLy + position.LaengeY3;
                    yy[22] = yy[21];
                    yy[23] = yy[20];
                    yy[24] = Const.fixLy + position.LaengeY3 + position.KragarmY3;
                    yy[25] = yy[24];

                    yy[30] = yy[25] - position.ColDistanceY - dy / 2;
                    yy[31] = yy[30];
                    yy[32] = yy[30] + dy;
                    yy[33] = yy[32];

                    yy[40] = yy[20];
                    yy[41] = yy[40];
                    yy[42] = yy[20] - position.dIso;
                    yy[43] = yy[42];

                    xx[20] = 0;
                    xx[21] = 0;
                    xx[22] = position.hBalkon;
                    xx[23] = xx[22];
                    xx[24] = xx[21];
                    xx[25] = xx[22];

                    xx[30] = Const.fixLy;
                    xx[31] = xx[22];
                    xx[32] = xx[22];
                    xx[33] = xx[30];

                    xx[40] = xx[20];
                    xx[41] = xx[40] + IsoTyp.Elementhoehe[hh] / 1000;
                    xx[42] = xx[41];
                    xx[43] = xx[40];

                    balkonMasz = System.Convert.ToString(position.LaengeY3 * ld);
                    kragarm2Masz = System.Convert.ToString(position.KragarmY3 * ld);

                    break;
                }
                #endregion
                            //Aussen Ankompletionsstoss
                #region "Aussen Ankompletionsstoss"
                case BalconyType.OutsideCorner:
                {
                    // Slot 21 steps back one insulation thickness to fixLy − dIso. The outline 20,
                    // 21, 24, 25, 22, 23 therefore spans from there to the tip fixLy + KragarmY4,
                    // with 20 and 23 lying on its edges.
                    yy[20] = Const.fixLy + position.dIso - dIso;
                    yy[21] = yy[20] - position.dIso;
                    yy[22] = yy[21];
                    yy[23] = yy[20];
                    yy[24] = Const.fixLy + position.KragarmY4;
                    yy[25] = yy[24];

                    yy[30] = yy[25] - position.ColDistanceY - dy / 2;
                    yy[31] = yy[30];
                    yy[32] = yy[30] + dy;
                    yy[33] = yy[32];

                    yy[40] = yy[20];
                    yy[41] = yy[40];
                    yy[42] = yy[20] - position.dIso;
                    yy[43] = yy[42];

                    xx[20] = 0;
                    xx[21] = 0;
                    xx[22] = position.hBalkon;
                    xx[23] = xx[22];
                    xx[24] = xx[21];
                    xx[25] = xx[22];

                    xx[30] = Const.fixLy;
                    xx[31] = xx[22];
                    xx[32] = xx[22];
                    xx[33] = xx[30];

                    xx[40] = xx[20];
                    xx[41] = xx[40] + IsoTyp.Elementhoehe[hh] / 1000;
                    xx[42] = xx[41];
                    xx[43] = xx[40];

                    // Only a cantilever label is set; balkonMasz stays empty.
                    kragarm2Masz = System.Convert.ToString(position.KragarmY4 * ld);
                    break;
                }
                #endregion

                // Free leaves slots 20–43 at 0 and every label empty, so the balcony shapes below
                // are built from zero coordinates.
                case BalconyType.Free:
                    break;

                default:

                    // Unknown balcony types stop before anything is drawn.
                    throw new IndexOutOfRangeException();
            }

            #region "Gemeinsamer Teil"

            linienBalkon.Clear();
            // Balcony outline order: top edge (20, 21, 24), tip (25), bottom edge back to the root
            // (22, 23).
            linienBalkon.Add(new Point(yy[20], xx[20]));
            linienBalkon.Add(new Point(yy[21], xx[21]));
            linienBalkon.Add(new Point(yy[24], xx[24]));
            linienBalkon.Add(new Point(yy[25], xx[25]));
            linienBalkon.Add(new Point(yy[22], xx[22]));
            linienBalkon.Add(new Point(yy[23], xx[23]));

            linienFertigteil.Clear();
            // Precast band: the bottom edge points shifted up by 0.06 give a band 0.06 thick that
            // follows any haunch of the bottom edge.
            linienFertigteil.Add(new Point(yy[20], xx[23] - 0.06));
            linienFertigteil.Add(new Point(yy[21], xx[22] - 0.06));
            linienFertigteil.Add(new Point(yy[24], xx[25] - 0.06));
            linienFertigteil.Add(new Point(yy[25], xx[25]));
            linienFertigteil.Add(new Point(yy[22], xx[22]));
            linienFertigteil.Add(new Point(yy[23], xx[23]));

            linienStrichColdown.Clear();
            // Support strip outline, open at the bottom: up one side to the balcony bottom,
            // across, and down the other side. When the strip is shown, a dashed line closes the
            // bottom as a cut edge.
            linienStrichColdown.Add(new Point(yy[30], xx[30]));
            linienStrichColdown.Add(new Point(yy[31], xx[31]));
            linienStrichColdown.Add(new Point(yy[32], xx[32]));
            linienStrichColdown.Add(new Point(yy[33], xx[33]));

            linienColdown.Clear();
            linienColdown.Add(new Point(yy[40], xx[40]));
            linienColdown.Add(new Point(yy[41], xx[41]));
            linienColdown.Add(new Point(yy[42], xx[42]));
            linienColdown.Add(new Point(yy[43], xx[43]));

            // The supporting member is drawn first as fill, then solid outline, then dashed cut
            // edge. The fill polygons pass no stroke, so the edges come from the separate Polyline
            // calls.
            Polygon(canvas, linienDecke, Const.farbeDecke, null, 0);
            Polyline(canvas, linienDecke, Const.farbeBauteilkanten, 1, null, meterToPix_);
            Polyline(canvas, linienStrichDecke1, Const.farbeBauteilkanten, 1, Const.strichtyp, meterToPix_);
            Polygon(canvas, linienWand, Const.farbeDecke, null, 0);
            Polyline(canvas, linienWand, Const.farbeBauteilkanten, 1, null, meterToPix_);
            Polyline(canvas, linienStrichWand1, Const.farbeBauteilkanten, 1, Const.strichtyp, meterToPix_);
            // The balcony is filled and stroked in one call.
            Polygon(canvas, linienBalkon, Const.farbeBalkon, Const.farbeBauteilkanten, 1);

            if (position.Fertigteil)
            {
                // Stripe brush: each 100×20 tile holds one 10×20 filled bar. The relative viewport
                // makes a tile 5% of the polygon's width and its full height, giving 20 vertical
                // stripes, each half a percent of the band's width.
                DrawingBrush hatch1 = new DrawingBrush();
                GeometryDrawing back = new GeometryDrawing(Brushes.Transparent, null,
                    new RectangleGeometry(new Rect(0, 0, 100, 20)));

                GeometryGroup lines = new GeometryGroup();
                lines.Children.Add(new RectangleGeometry(new Rect(0, 0, 10, 20)));
                GeometryDrawing fore = new GeometryDrawing(Const.farbeFertigteil, null, lines);
                DrawingGroup tile = new DrawingGroup();
                tile.Children.Add(back);
                tile.Children.Add(fore);

                hatch1.Drawing = tile;
                hatch1.Viewport = new Rect(0, 0, 0.05, 1);
                hatch1.TileMode = TileMode.Tile;

                Polygon(canvas, linienFertigteil, hatch1, Const.farbeBauteilkanten, 1);
            }

            // The insulation element is drawn after the balcony and the precast band.
            Polygon(canvas, linienColdown, Const.farbeWD, Const.farbeBauteilkanten, 1);

            // Extras per balcony type. Free draws nothing here, and the earlier switch has already
            // stopped any unknown type.
            switch (position.BalkonTyp)
            {
                //Freier Balkon
                #region "Freier Balkon"
                case BalconyType.Basic:
                {
                    // The support strip is shown only when at least one lever flag is set; the
                    // dashed line closes its bottom at xx fixLy.
                    if (position.Col1Lever || position.Col2Lever || position.Col3Lever || position.Col4Lever)
                    {
                        Polygon(canvas, linienStrichColdown, Const.farbeDecke, null, 0);
                        Polyline(canvas, linienStrichColdown, Const.farbeBauteilkanten, 1, null, meterToPix_);
                        Linie(canvas, yy[30], xx[30], yy[33], xx[33], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    }

                    break;
                }
                #endregion
                            //Nische
                #region "Loggia"
                case BalconyType.Loggia:
                {
                    // Edges of the side part next to the loggia. The slab top and bottom levels
                    // xx[11] and xx[12] are carried out to yy[21]. A vertical edge at yy[21] rises
                    // to the balcony top and a dashed edge crosses the balcony thickness. Below
                    // the balcony bottom the edge continues down to xx[2], which is fixLy.
                    Linie(canvas, yy[11], xx[11], yy[21], xx[11], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[21], xx[11], yy[21], xx[21], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[21], xx[21], yy[22], xx[22], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    Linie(canvas, yy[22], xx[22], yy[22], xx[12], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[12], xx[12], yy[22], xx[12], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[22], xx[22], yy[22], xx[2], Const.farbeBauteilkanten, 1);

                    if (position.Col1Loggia || position.Col2Loggia || position.Col3Loggia || position.Col4Loggia)
                    {
                        Polygon(canvas, linienStrichColdown, Const.farbeDecke, null, 0);
                        Polyline(canvas, linienStrichColdown, Const.farbeBauteilkanten, 1, null, meterToPix_);
                        Linie(canvas, yy[30], xx[30], yy[33], xx[33], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    }

                    break;
                }
                #endregion
                            //Gleicher Ankompletionsstoss
                #region "Gleicher Ankompletionsstoss"
                case BalconyType.InsideCorner:
                {
                    // Same side-part edges as for Loggia; here the strip depends on ColInner
                    // alone.
                    Linie(canvas, yy[11], xx[11], yy[21], xx[11], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[21], xx[11], yy[21], xx[21], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[21], xx[21], yy[22], xx[22], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    Linie(canvas, yy[22], xx[22], yy[22], xx[12], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[12], xx[12], yy[22], xx[12], Const.farbeBauteilkanten, 1);
                    Linie(canvas, yy[22], xx[22], yy[22], xx[2], Const.farbeBauteilkanten, 1);
                    if (position.ColInner)
                    {
                        Polygon(canvas, linienStrichColdown, Const.farbeDecke, null, 0);
                        Polyline(canvas, linienStrichColdown, Const.farbeBauteilkanten, 1, null, meterToPix_);
                        Linie(canvas, yy[30], xx[30], yy[33], xx[33], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    }

                    break;
                }
                #endregion
                            //Komplett Ankompletionsstoss
                #region "Aussen Ankompletionsstoss"
                case BalconyType.OutsideCorner:
                {
                    // Dashed top and bottom balcony edges are carried back to yy 0 behind the
                    // corner.
                    Linie(canvas, yy[8], xx[21], yy[21], xx[21], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    Linie(canvas, yy[8], xx[22], yy[22], xx[22], Const.farbeBauteilkanten, 1, Const.strichtyp);

                    if (position.ColyOuter || position.ColymOuter || position.ColxyOuter)
                    {
                        Polygon(canvas, linienStrichColdown, Const.farbeDecke, null, 0);
                        Polyline(canvas, linienStrichColdown, Const.farbeBauteilkanten, 1, null, meterToPix_);
                        Linie(canvas, yy[30], xx[30], yy[33], xx[33], Const.farbeBauteilkanten, 1, Const.strichtyp);
                    }
                    break;
                }
                    #endregion
            }

            // Report labels use the absolute offset, so a negative versatz still shows a positive
            // length; heights use the height unit factor.
            versatzMasz = System.Convert.ToString(Math.Abs(position.versatz) * hd);
            hBalkon = System.Convert.ToString(position.hBalkon * hd);
            hdecke = System.Convert.ToString(position.hDecke * hd);
            hWand = System.Convert.ToString(position.hWand * hd);

            // On the main drawing area the dimension chains are tied to MainWindow input fields;
            // slab dimensions exist only for slab connection types.
            if (canvas == MainWindow.ZeichenfeldStandard)
            {
                switch (position.AnschlussTyp)
                {
                    case MemberType.PlatteOben:
                    case MemberType.BalkonPlatte:
                    {
                        // For upper and balcony slabs the offset runs from the slab top level down
                        // to the balcony top; for PlatteUnten it runs from the clamped xx[10] to
                        // xx[8].
                        MassketteV_Edit(canvas, xx[11], xx[24], yy[20], 10, 0, MainWindow.textVersatz);
                        MassketteV_Edit(canvas, xx[8], xx[15], yy[15], -10, 0, MainWindow.texthDecke);
                        break;
                    }
                    case MemberType.PlatteUnten:
                    {
                        MassketteV_Edit(canvas, xx[10], xx[8], yy[8], -10, 0, MainWindow.textVersatz);
                        MassketteV_Edit(canvas, xx[8], xx[15], yy[15], -10, 0, MainWindow.texthDecke);
                        break;
                    }
                }

                // Balcony thickness at the tip, and wall thickness from yy[10] to yy[18] (fixLy),
                // drawn for every connection type.
                MassketteV_Edit(canvas, xx[24], xx[23], yy[25], 10, 0, MainWindow.texthBalkon);
                MassketteH_Edit(canvas, yy[10], yy[18], xx[11], 0, -10, MainWindow.texthWand);

                switch (position.BalkonTyp)
                {
                    case BalconyType.Free:
                        break;

                    case BalconyType.Basic:
                    {
                        MassketteH_Edit(canvas, yy[18], yy[21], xx[11], 0, -10, MainWindow.textLaengeY1);
                        break;
                    }

                    case BalconyType.Loggia:
                    {
                        MassketteH_Edit(canvas, yy[18], yy[21], xx[11], 0, -10, MainWindow.textLaengeY2);
                        MassketteH_Edit(canvas, yy[21], yy[24], xx[11], 0, -10, MainWindow.textKragarmY2);
                        break;
                    }

                    case BalconyType.InsideCorner:
                    {
                        MassketteH_Edit(canvas, yy[18], yy[21], xx[11], 0, -10, MainWindow.textLaengeY3);
                        MassketteH_Edit(canvas, yy[21], yy[24], xx[11], 0, -10, MainWindow.textKragarmY3);
                        break;
                    }

                    case BalconyType.OutsideCorner:
                    {
                        MassketteH_Edit(canvas, yy[21], yy[24], xx[11], 0, -10, MainWindow.textKragarmY4);
                        break;
                    }
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // The report canvas is recognised by name and gets fixed text from the strings built
            // above; offset chains are left out when versatz is 0.
            if (canvas.Name == "ReportCanvas")
            {
                switch (position.AnschlussTyp)
                {
                    case MemberType.PlatteOben:
                    case MemberType.BalkonPlatte:
                    {
                        if (position.versatz != 0)
                        {
                            MassketteV(canvas, xx[11], xx[24], yy[20], 10, 0, versatzMasz);
                        }

                        MassketteV(canvas, xx[8], xx[15], yy[15], -10, 0, hdecke);

                        break;
                    }
                    case MemberType.PlatteUnten:
                    {
                        if (position.versatz != 0)
                        {
                            MassketteV(canvas, xx[10], xx[8], yy[8], -10, 0, versatzMasz);
                        }

                        MassketteV(canvas, xx[8], xx[15], yy[15], -10, 0, hdecke);
                        break;
                    }
                }

                MassketteV(canvas, xx[24], xx[23], yy[25], 10, 0, hBalkon);
                MassketteH(canvas, yy[10], yy[18], xx[11], 0, -10, hWand);

                switch (position.BalkonTyp)
                {
                    case BalconyType.Free:
                        break;

                    case BalconyType.Basic:
                    {
                        MassketteH(canvas, yy[18], yy[21], xx[11], 0, -10, balkonMasz);
                        break;
                    }

                    case BalconyType.Loggia:
                    {
                        MassketteH(canvas, yy[18], yy[21], xx[11], 0, -10, balkonMasz);
                        MassketteH(canvas, yy[21], yy[24], xx[11], 0, -10, kragarm2Masz);

                        break;
                    }

                    case BalconyType.InsideCorner:
                    {
                        MassketteH(canvas, yy[18], yy[21], xx[11], 0, -10, balkonMasz);
                        MassketteH(canvas, yy[21], yy[24], xx[11], 0, -10, kragarm2Masz);
                        break;
                    }

                    case BalconyType.OutsideCorner:
                    {
                        MassketteH(canvas, yy[21], yy[24], xx[11], 0, -10, kragarm2Masz);
                        break;
                    }

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            // These chains are drawn on every canvas: balcony length past the insulation, and
            // insulation thickness. The labels match the drawn spans, since yy[21] − yy[20] =
            // LaengeY1 − position.dIso + dIso and yy[20] − yy[11] = position.dIso. E.g. LaengeY1
            // 1.5, dIso 0.08: 1.5 times ld on a BalkonPlatte without WDVS, 1.42 times ld with
            // WDVS.
            switch (position.BalkonTyp)
            {
                //Freier Balkon
                #region "Freier Balkon"
                case BalconyType.Basic:
                {
                    // The chains sit at xx[17], below the section. For WandOben xx[17] is −fixLy
                    // at the top, so the chains move to the balcony top level instead.
                    double yM = xx[17];

                    if (position.AnschlussTyp == MemberType.WandOben)
                    {
                        yM = xx[20];
                    }

                    MassketteH(canvas, yy[20], yy[21], yM, 0, -10,
                        System.Convert.ToString((position.LaengeY1 - position.dIso + dIso) * ld));
                    MassketteH(canvas, yy[11], yy[20], yM, 0, -10,
                        System.Convert.ToString((position.dIso) * ld));
                    break;
                }
                #endregion
                            //Loggia
                #region "Loggia"
                case BalconyType.Loggia:
                {
                    MassketteH(canvas, yy[20], yy[21], xx[17], 0, -10,
                        System.Convert.ToString((position.LaengeY2 - position.dIso + dIso) * ld));
                    MassketteH(canvas, yy[11], yy[20], xx[17], 0, -10,
                        System.Convert.ToString((position.dIso) * ld));
                    break;
                }
                #endregion
                            //Gleicher Ankompletionsstoss
                #region "Gleicher Ankompletionsstoss"
                case BalconyType.InsideCorner:
                {
                    MassketteH(canvas, yy[20], yy[21], xx[17], 0, -10,
                        System.Convert.ToString((position.LaengeY3 - position.dIso + dIso) * ld));
                    MassketteH(canvas, yy[11], yy[20], xx[17], 0, -10,
                        System.Convert.ToString((position.dIso) * ld));
                    break;
                }

                #endregion
                            //Komplett Ankompletionsstoss
                #region "Aussen Ankompletionsstoss"
                case BalconyType.OutsideCorner:
                {
                    // The span runs to the tip yy[24], because slot 21 lies behind the insulation
                    // in this type.
                    MassketteH(canvas, yy[20], yy[24], xx[17], 0, -10,
                        System.Convert.ToString((position.KragarmY4 - position.dIso + dIso) * ld));
                    MassketteH(canvas, yy[11], yy[20], xx[17], 0, -10,
                        System.Convert.ToString((position.dIso) * ld));
                    break;
                }
                    #endregion

                case BalconyType.Free:
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            //Lastschnitt//
            #region "Lastschnitt"

            double axleOffset = position.gDelta * 10;
            // Load bands stack upward above the slab top; pixel distances become model units by
            // dividing by meterToPix. The permanent load band starts 30 px above xx[11] and is
            // gDelta times 10 high.
            double yOffset = xx[11] - 30 / meterToPix;

            if (canvas.Name == "ReportCanvas")
            {
                // The report shows the value as fixed two-decimal text; elsewhere the MainWindow
                // input field is passed so the load can be edited in the drawing.
                LastSchnitt(canvas, yy[11], yy[24], yOffset, axleOffset, 1, " kN/m\u00b2", null,
                   new TextBlock {Text = string.Format("{0:0.00}", position.gDelta)});
            }
            else
            {
                LastSchnitt(canvas, yy[11], yy[24], yOffset, axleOffset, 1, " kN/m\u00b2", MainWindow.textg2Area,
                    null);
            }

            axleOffset = position.qBalkon * 10;
            // Each band starts above the previous one, with at least 10 px reserved per band even
            // for small or zero loads. E.g. gDelta 0.5, qBalkon 4: this band sits at 40 + 10 = 50
            // px and the railing band at 50 + (1 + 4)·10 = 100 px.
            yOffset = xx[11] - (40 + Math.Max(position.gDelta, 1) * 10) / meterToPix;

            if (canvas.Name == "ReportCanvas")
            {
                LastSchnitt(canvas, yy[11], yy[24], yOffset, axleOffset, 1, " kN/m\u00b2", null,
                    new TextBlock {Text = string.Format("{0:0.00}", position.qBalkon)});
            }
            else
            {
                LastSchnitt(canvas, yy[11], yy[24], yOffset, axleOffset, 1, " kN/m\u00b2", MainWindow.textqArea,
                    null);
            }

            axleOffset = position.gBruestung * 10;
            yOffset = xx[11] - (50 + (Math.Max(position.gDelta, 1) + Math.Max(position.qBalkon, 1)) * 10) /
                      meterToPix;

            if (canvas.Name == "ReportCanvas")
            {
                // Railing load is a line load at the tip only, so start and end are both yy[24].
                LastSchnitt(canvas, yy[24], yy[24], yOffset, axleOffset, 1, " kN/m", null,
                    new TextBlock {Text = string.Format("{0:0.00}", position.gBruestung)});
            }
            else
            {
                LastSchnitt(canvas, yy[24], yy[24], yOffset, axleOffset, 1, " kN/m", MainWindow.textgRailing,
                    null);
            }

            if (canvas.Name == "ReportCanvas")
            {
                    // Moment symbol at the balcony tip for qHolm; the report builds a standalone
                    // TextEdit holding the formatted value.
                    MomentSchnitt(canvas, yy[24], xx[24], 1, new TextEdit{Text = string.Format("{0:0.00}", position.qHolm)});
            }

            else
            {
                MomentSchnitt(canvas, yy[24], xx[24], 1, MainWindow.textqRailing);
            }
            
            // Line loads start above all area and railing bands.
            yOffset = xx[11] - (60 + (Math.Max(position.gDelta, 1) + Math.Max(position.qBalkon, 1) + Math.Max(position.gBruestung, 1)) * 10) /
                      meterToPix;

            // Each non-zero gk and qk becomes its own band from ya to ye, measured from yy[11].
            // After each band the offset rises by the band height plus a 5 px gap, e.g. gk 2 lifts
            // the next band by 25 px. Zero values are skipped and take no space, and these bands
            // use fixed text on every canvas.
            foreach (LineLoad item in position.LineLoadList)
            {
                if (item.gk != 0)
                {
                    TextBlock txtbl = new TextBlock();
                    txtbl.Text = string.Format("{0:0.00}", item.gk);
                    double y1 = yy[11] + item.ya;
                    double y2 = yy[11] + item.ye;
                    LastSchnitt(canvas, y1, y2, yOffset, item.gk * 10, 1, " kN/m", null, txtbl);
                    yOffset = yOffset - item.gk * 10 / meterToPix;
                    yOffset = yOffset - 5 / meterToPix;
                }

                if (item.qk != 0)
                {
                    TextBlock txtbl = new TextBlock();
                    txtbl.Text = string.Format("{0:0.00}", item.qk);
                    double y1 = yy[11] + item.ya;
                    double y2 = yy[11] + item.ye;
                    LastSchnitt(canvas, y1, y2, yOffset, item.qk * 10, 1, " kN/m", null, txtbl);
                    yOffset = yOffset - item.qk * 10 / meterToPix;
                    yOffset = yOffset - 5 / meterToPix;
                }
            }

            #endregion

            #endregion
        }
    }
}
