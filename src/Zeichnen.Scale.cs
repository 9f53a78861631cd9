/*
 * Computes the scale factors, print heights and drawing origins that place an IsoPosition_ outline
 * on a canvas or print page. Each public method switches on position.BalkonTyp and reads that
 * type's extents: LaengeX/Y, plus Kragarm values for the non-Basic types. The Free type instead
 * takes its extents from the bounding box of FreeEdgeNodes, via GetFreePointmin and
 * GetFreePointmax. The scale and height methods throw IndexOutOfRangeException for an unlisted
 * type, while the four origin methods return 0 for it. The origin methods convert metres to pixels
 * with meterToPix_, and GetX0 also reads the zoom values from MainWindow.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;
using Point = System.Windows.Point;
using Line = System.Windows.Shapes.Line;
using IsoDesign.Data;

namespace IsoDesign
{
    /// <summary>
    /// Stellt Methoden zum Zeichnen von IsoBilder bereit.
    /// </summary>
    public partial class Zeichnen
    {
        #region Fonts
        public double fontSize = 18;
        #endregion
        #region Skalierung
        /// <summary>
        /// Gibt den technischen Massstab in einem Meshdruck zurück. 
        /// </summary>
        /// <param name="position"></param>
        /// <param name="hoehe"></param>
        /// <param name="breite"></param>
        /// <returns></returns>
        public double GetMassstabForMeshPrint(IsoPosition_ position, double hoehe, double breite)
        {
            // Divides the available width and height by the outline extent in metres plus 1.01,
            // giving one factor per axis. The smaller factor is returned, so the whole outline
            // fits on both axes.
            double massstabWidth = 0;
            double massstabHeigth = 0;
            switch (position.BalkonTyp){
                case BalconyType.Basic:
                    massstabWidth = breite / (position.LaengeX1+0.01 + 1);
                    massstabHeigth = hoehe / (position.LaengeY1 + 0.01 + 1);
                    break;
                case BalconyType.Loggia:
                    massstabWidth = breite / (position.LaengeX2 + 0.01 + 1);
                    // For Loggia only the Y extent includes a Kragarm value; the two corner types
                    // add Kragarm values on both axes.
                    massstabHeigth = hoehe / (position.LaengeY2 + position.KragarmY2 + 0.01 + 1);
                    break;
                case BalconyType.InsideCorner:
                    massstabWidth = breite / (position.LaengeX3 + position.KragarmX3 + 0.01 + 1);
                    massstabHeigth = hoehe / (position.LaengeY3 + position.KragarmY3 + 0.01 + 1);
                    break;
                case BalconyType.OutsideCorner:
                    massstabWidth = breite / (position.LaengeX4 + position.KragarmX4 + 0.01 + 1);
                    massstabHeigth = hoehe / (position.LaengeY4 + position.KragarmY4 + 0.01 + 1);
                    break;
                case BalconyType.Free:
                    // Free outlines use the bounding box of FreeEdgeNodes, so each extent is max
                    // minus min rather than a stored length.
                    double ymin = GetFreePointmin(position).Y;
                    double ymax = GetFreePointmax(position).Y;
                    double xmin = GetFreePointmin(position).X;
                    double xmax = GetFreePointmax(position).X;
                    massstabWidth = breite / (xmax - xmin + 0.01 + 1);
                    massstabHeigth = hoehe / (ymax - ymin + 0.01 + 1);
                    break;
                default:
                    // Unlike the origin methods below, an unlisted BalkonTyp raises an exception
                    // here instead of yielding 0.
                    throw new IndexOutOfRangeException();
            }
            // Example: breite 505, hoehe 303, LaengeX1 4, LaengeY1 2 gives 505 / 5.01 ≈ 100.80 and
            // 303 / 3.01 ≈ 100.66, so the height limits and 100.66 is returned.
            return Math.Min(massstabWidth, massstabHeigth);
        }
        /// <summary>
        /// Gibt die technischen Höhe in einem Meshdruck zurück.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="breite"></param>
        /// <returns></returns>
        public double SetHeightForMeshPrint(IsoPosition_ position, double breite)
        {
            // Keeps the outline's aspect ratio: width times (Y extent + 1) divided by (X extent +
            // 1.01). The 0.01 appears only in the divisor, matching the width divisor in
            // GetMassstabForMeshPrint.
            double hoehe = 0;
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    // Both Math.Min arguments evaluate breite * (LaengeY1 + 1) / (LaengeX1 +
                    // 1.01); for breite 501, LaengeX1 4 and LaengeY1 2 this is 501 * 3 / 5.01 =
                    // 300.
                    hoehe = Math.Min(
                        breite * (position.LaengeY1 + 1) / (position.LaengeX1 + 0.01 + 1),
                        (position.LaengeY1 + 1) * breite / (position.LaengeX1 + 0.01 + 1)
                        );
                    break;
                case BalconyType.Loggia:
                    hoehe = breite * (position.LaengeY2 + position.KragarmY2 + 1) / (position.LaengeX2 + 0.01 + 1);
                    break;
                case BalconyType.InsideCorner:
                    hoehe = breite * (position.LaengeY3 + position.KragarmY3 + 1) / (position.LaengeX3 + position.KragarmX3 + 0.01 + 1);
                    break;
                case BalconyType.OutsideCorner:
                    hoehe = breite * (position.LaengeY4 + position.KragarmY4 + 1) / (position.LaengeX4 + position.KragarmX4 + 0.01 + 1);
                    break;
                case BalconyType.Free:
                    double ymin = GetFreePointmin(position).Y;
                    double ymax = GetFreePointmax(position).Y;
                    double xmin = GetFreePointmin(position).X;
                    double xmax = GetFreePointmax(position).X;
                    // Example: nodes spanning x 0..3 and y 0..1 with breite 402 give 402 * 2 /
                    // 4.01 ≈ 200.5.
                    hoehe = breite * (ymax - ymin + 1) / (xmax - xmin + 1+0.01);
                    break;
                default:
                    throw new IndexOutOfRangeException();

            }
            return hoehe;
        }
        /// <summary>
        /// Gibt die technische Höhe in einem Systemdruck zurück. 
        /// </summary>
        /// <param name="position"></param>
        /// <param name="breite"></param>
        /// <returns></returns>
        public double SetHeightForSystemPrint(IsoPosition_ position, double breite)
        {
            // Follows the same aspect-ratio approach as the mesh variant, but both axes also
            // include the fixed Const.fixLy and Const.fixLx terms. The horizontal divisor also
            // counts fixLy and the Y extent, matching the horizontal offset GetX0 uses when
            // showSchnitt is true.
            double hoehe = 0;

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    hoehe = breite * (Const.fixLy + position.LaengeY1 + 1) /
                        (Const.fixLy + position.LaengeY1 + 2 * Const.fixLx + position.LaengeX1 + 1);
                    break;
                case BalconyType.Loggia:
                    hoehe = breite * (Const.fixLy + position.LaengeY2 + position.KragarmY2 + 1) /
                        (Const.fixLy + position.LaengeY2 + position.KragarmY2 + 2 * Const.fixLx + position.LaengeX2 + 1);
                    break;
                case BalconyType.InsideCorner:
                    hoehe = breite * (Const.fixLy + position.LaengeY3 + position.KragarmY3 + 1) /
                        (Const.fixLy + position.LaengeY3 + position.KragarmY3 + Const.fixLx + position.LaengeX3 + position.KragarmX3 + 1);
                    break;
                case BalconyType.OutsideCorner:
                    hoehe = breite * (Const.fixLy + position.LaengeY4 + position.KragarmY4 + 1) /
                        (Const.fixLy + position.KragarmY4 + 1 * Const.fixLx + position.LaengeX4 + position.KragarmX4 + 1);
                    break;
                case BalconyType.Free:
                    double ymin = GetFreePointmin(position).Y;
                    double ymax = GetFreePointmax(position).Y;
                    double xmin = GetFreePointmin(position).X;
                    double xmax = GetFreePointmax(position).X;
                    // Free adds fixLy and fixLx once each to the bounding-box spans and, like the
                    // mesh variant, puts 0.01 only in the divisor.
                    hoehe = breite * (Const.fixLy + ymax - ymin + 1) / (Const.fixLx + xmax - xmin + 1+0.01);
                    break;
                default:
                    throw new IndexOutOfRangeException();

            }
            return hoehe;
        }
        #endregion

        #region SetBezug

        #region MainSystem-Drawing 

        /// <summary>
        /// Gibt den x-Wert in Meter des Koordinatenskizzenursprungs zurück. 
        /// Der Koordinatenskizzenursprung ist der Punkt des Ursprung in Beziehung zu einer Isoposition.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="scaling">
        /// true: Mit Skalierung
        /// </param>
        /// <returns></returns>
        public double GetX0(IsoPosition_ position,bool showSchnitt = true,bool scaling =true)
        {
            // The result is in pixels: metre terms are scaled by zoom and then by meterToPix_ at
            // the end. As a result the 150 / meterToPix_ and 100 / meterToPix_ terms become fixed
            // margins of 150 and 100 pixels whatever the zoom.
            double x0 = 0;
            // Free outlines use their own zoom value, and scaling set to false then overrides
            // either one with 1, so the later check wins.
            double zoom = MainWindow.zoom;
            if(position.BalkonTyp == BalconyType.Free)
            {
                zoom = MainWindow.zoomFree;
            }
            if (!scaling)
            {
                zoom = 1;
            }

            // An unlisted BalkonTyp matches no case, leaving x0 at 0, so the method returns 0.
            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    // With showSchnitt the origin moves right by fixLy + LaengeY1 + fixLx metres;
                    // without it only fixLx is reserved and the margin drops to 100 pixels.
                    // Example: an offset of 3 m, zoom 1 and meterToPix_ 100 gives 300 + 150 = 450
                    // pixels.
                    x0 = (Const.fixLy + position.LaengeY1 + Const.fixLx) * zoom + 150 / meterToPix_;
                    if (!showSchnitt)
                    {
                        x0 = Const.fixLx * zoom + 100 / meterToPix_;
                    }

                    break;

                case BalconyType.Loggia:
                    x0 = (Const.fixLy + position.LaengeY2 + position.KragarmY2 + Const.fixLx) * zoom + 150 / meterToPix_;
                    if (!showSchnitt)
                    {
                        x0 = Const.fixLx * zoom + 100 / meterToPix_;
                    }
                    break;

                case BalconyType.InsideCorner:
                    x0 = (Const.fixLy + position.LaengeY3 + position.KragarmY3 + Const.fixLx) * zoom + 150 / meterToPix_;
                    if (!showSchnitt)
                    {
                        x0 = Const.fixLx * zoom + 100 / meterToPix_;
                    }
                    break;

                case BalconyType.OutsideCorner:
                    // OutsideCorner also shifts by LaengeX4 in both branches, as GetX0ForMeshPrint
                    // does, and uses KragarmY4 but not LaengeY4 in the showSchnitt offset.
                    x0 = (Const.fixLy + position.KragarmY4 + Const.fixLx + position.LaengeX4) * zoom + 150 / meterToPix_;
                    if (!showSchnitt)
                    {
                        x0 = (Const.fixLx + position.LaengeX4) * zoom + 100 / meterToPix_;
                    }
                    break;

                case BalconyType.Free:
                    double xp_min_ = GetFreePointmin(position).X;
                    double xp_max_ = GetFreePointmax(position).X;
                    // Free has no fixed pixel margin and ignores showSchnitt. With zoom 1 this is
                    // randabstandFree - xmin, putting the leftmost node at randabstandFree metres.
                    // Other zooms add (xmax - xmin) / 2 * (1 - zoom); for example, width 4 and
                    // zoom 0.5 add 1 m.
                    x0 = (randabstandFree * zoom 
                        - xp_min_
                        + (xp_max_ - xp_min_) / 2 * (1 - zoom)
                        );
                    break;
            }
            x0 *= meterToPix_;
            return x0;
        }

        /// <summary>
        /// Gibt den y-Wert in Meter des Koordinatenskizzenursprungs zurück.
        /// Der Koordinatenskizzenursprung ist der Punkt des Ursprung in Beziehung zu einer Isoposition.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="hoehe"></param>
        /// <returns></returns>
        public double GetY0(IsoPosition_ position, double hoehe)
        {
            // hoehe is already in pixels, and only the metre term is multiplied by meterToPix_.
            // The origin is offset from hoehe / 2 by half of fixLy minus the Y extent. An unlisted
            // BalkonTyp returns 0.
            double y0 = 0;

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    y0 = hoehe / 2 + (Const.fixLy - position.LaengeY1) / 2 * meterToPix_;
                    break;

                case BalconyType.Loggia:
                    y0 = hoehe / 2 + (Const.fixLy - position.LaengeY2 - position.KragarmY2) / 2 * meterToPix_;
                    break;

                case BalconyType.InsideCorner:
                    y0 = hoehe / 2 + (Const.fixLy - position.LaengeY3 - position.KragarmY3) / 2 * meterToPix_;
                    break;

                case BalconyType.OutsideCorner:
                    // OutsideCorner adds LaengeY4 instead of subtracting it, unlike the other
                    // fixed types.
                    y0 = hoehe / 2 + (Const.fixLy + position.LaengeY4 - position.KragarmY4) / 2 * meterToPix_;
                    break;

                case BalconyType.Free:
                    double yp_min_ = GetFreePointmin(position).Y ;
                    double yp_max_ = GetFreePointmax(position).Y ;
                    // Centres the node bounding box, so that y0 + midpoint * meterToPix_ equals
                    // hoehe / 2. Example: ymin -1, ymax 3, meterToPix_ 100 and hoehe 600 give 300
                    // - 1 * 100 = 200.
                    y0 = hoehe / 2 - (yp_min_ + yp_max_) / 2 * meterToPix_;
                    break;
            }
            return y0;
        }

        #endregion MainSystemDrawing-Drawing

        #region SystemForMeshDrawing 


        /// <summary>
        /// Gibt den x-Wert in Meter des Koordinatenskizzenursprungs zurück. 
        /// Der Koordinatenskizzenursprung ist der Punkt des Ursprung in Beziehung zu einer Isoposition.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public double GetX0ForMeshPrint(IsoPosition_ position)
        {
            // Mesh prints use no zoom and no fixLy/fixLx offset: the origin is a fixed 0.5 m from
            // the edge, converted to pixels by meterToPix_. That is half of the 1 m added to each
            // extent in GetMassstabForMeshPrint. An unlisted BalkonTyp returns 0.
            double x0 = 0;

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    x0 = 0.5;
                    break;

                case BalconyType.Loggia:
                    x0 = 0.5;
                    break;

                case BalconyType.InsideCorner:
                    x0 = 0.5;
                    break;

                case BalconyType.OutsideCorner:
                    // OutsideCorner shifts right by LaengeX4, as in GetX0.
                    x0 = 0.5 + position.LaengeX4;
                    break;

                case BalconyType.Free:
                    double xp_min_ = GetFreePointmin(position).X;
                    // Subtracting xmin places the leftmost Free node at 0.5 m; for example, xmin
                    // -2 gives x0 = 2.5 m before conversion.
                    x0 = 0.5 - xp_min_;
                    break;
            }
            x0 *= meterToPix_;
            return x0;
        }

        /// <summary>
        /// Gibt den y-Wert in Meter des Koordinatenskizzenursprungs zurück.
        /// Der Koordinatenskizzenursprung ist der Punkt des Ursprung in Beziehung zu einer Isoposition.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="hoehe"></param>
        /// <returns></returns>
        public double GetY0ForMeshPrint(IsoPosition_ position, double hoehe)
        {
            // Centres the Y extent around hoehe / 2 without the fixLy term that GetY0 uses; an
            // unlisted BalkonTyp returns 0. Example: LaengeY1 2, meterToPix_ 100 and hoehe 400
            // give 200 - 100 = 100.
            double y0 = 0;

            switch (position.BalkonTyp)
            {
                case BalconyType.Basic:
                    y0 = hoehe / 2 - (position.LaengeY1) / 2 * meterToPix_;
                    break;

                case BalconyType.Loggia:
                    y0 = hoehe / 2 - (position.LaengeY2 + position.KragarmY2) / 2 * meterToPix_;
                    break;

                case BalconyType.InsideCorner:
                    y0 = hoehe / 2 - (position.LaengeY3 + position.KragarmY3) / 2 * meterToPix_;
                    break;

                case BalconyType.OutsideCorner:
                    // As in GetY0, OutsideCorner adds LaengeY4 and subtracts only KragarmY4.
                    y0 = hoehe / 2 + (position.LaengeY4 - position.KragarmY4) / 2 * meterToPix_;
                    break;

                case BalconyType.Free:
                    double yp_min_ = GetFreePointmin(position).Y;
                    double yp_max_ = GetFreePointmax(position).Y;
                    // Same formula as the Free case in GetY0, centring the bounding-box midpoint
                    // on hoehe / 2.
                    y0 = hoehe / 2 - (yp_min_ + yp_max_) / 2 * meterToPix_;
                    break;
            }

            return y0;
        }

        #endregion SystemForMeshDrawing-Drawing

        #region  Free
        private Point GetFreePointmin(IsoPosition_ position){
            // Starts from 10000 and lowers the value per node, so the result never exceeds 10000.
            // An empty FreeEdgeNodes list returns (10000, 10000), which together with
            // GetFreePointmax gives spans of -20000 in the callers.
            double xp_min = 10000;
            // X and Y are found in separate passes, so the point pairs the smallest X with the
            // smallest Y, which need not belong to the same node.
            foreach (EdgeNode n in position.FreeEdgeNodes)
            {
                xp_min=Math.Min(xp_min,n.X);
            }
            double yp_min = 10000;
            foreach (EdgeNode n in position.FreeEdgeNodes)
            {
                yp_min = Math.Min(yp_min, n.Y);
            }

            return new Point() { X = xp_min, Y = yp_min };
        }
        private Point GetFreePointmax(IsoPosition_ position)
        {
            // Mirrors GetFreePointmin, starting from -10000: the result is never below -10000, and
            // an empty list returns (-10000, -10000).
            double xp_max = -10000;
            foreach (EdgeNode n in position.FreeEdgeNodes)
            {
                xp_max = Math.Max(xp_max, n.X);
            }
            double yp_max = -10000;
            foreach (EdgeNode n in position.FreeEdgeNodes)
            {
                yp_max = Math.Max(yp_max, n.Y);
            }
            return new Point() { X = xp_max, Y = yp_max };
        }

        #endregion

        #endregion
    }
}
