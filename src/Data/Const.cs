/*
 * Supplies fixed values as static fields: scalar limits as constants, per-code factors and
 * per-type height limits as arrays built by helpers, and frozen brushes and dash patterns for
 * drawing. Fill and Table put one value into every slot, so every code and balcony type reads the
 * same number; a code-specific value means writing a different entry. The helpers depend on the
 * two counts, which must cover every enum value used as an index.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace IsoDesign.Data
{
    /// <summary>
    /// Limits, tables and drawing styles. Lengths and heights in metres, loads in kN/m² (area) and
    /// kN/m (line), covers in mm. Arrays marked "per Code" are indexed by (int)Code, the two-dimensional
    /// height tables by [(int)BalconyType, (int)Code]. Values the code does not state are chosen.
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Fill and Table size their arrays from these counts; an index of (int)BalconyType or
        /// (int)Code at or above them throws IndexOutOfRangeException.
        /// </summary>
        const int anzBalkonTypen = 5;   // BalconyType.Basic .. Free
        const int anzCodes = 20;        // Code.German .. Spain

        #region Beton
        /// <summary>Concrete cover per cover index (Betondeckung cv30, cv35, cv50).</summary>
        public static readonly int[] Betondeckung = { 30, 35, 50 };
        /// <summary>Concrete classes: BetonDecke indexes from C20/25, BetonBalkon one further.</summary>
        public static readonly string[] Festigkeitsklasse = { "C20/25", "C25/30", "C30/37", "C35/45" };
        /// <summary>Codes that offer the cover cv30 (chosen).</summary>
        public static readonly List<Code> cv30CodeList = new List<Code>() { Code.German, Code.Austria };
        #endregion

        #region Sicherheitsbeiwerte und Lasten (per Code; chosen: EN 1990 recommended values for every code)
        /// <summary>
        /// readonly fixes only the array reference: a write to an entry, such as gammaG[c], changes
        /// that factor for every later reader.
        /// </summary>
        public static readonly double[] gammaG = Fill(1.35);
        public static readonly double[] gammaDG = Fill(1.35);
        public static readonly double[] gammaQ = Fill(1.5);
        public static readonly double[] psi2 = Fill(0.3);
        /// <summary>
        /// Live load on the balcony area, 4.0 kN/m² for each code.
        /// </summary>
        public static readonly double[] areaLoadQ = Fill(4.0);
        #endregion

        #region Bemessung
        /// <summary>
        /// A limit of 1.0 is shown as 100 %; a utilisation of 0.85 shows as 85 %.
        /// </summary>
        public const double maxEtaM = 1.0;              // utilisation limits (factor, shown in %)
        public const double maxEtaV = 1.0;
        public const double zulaessigVminus = -2.0;     // kN/m, negative shear above this is ignored (chosen)
        #endregion

        #region Eingabegrenzen
        /// <summary>
        /// Indexed as [(int)BalconyType, (int)Code]; with 0.16 here and 0.30 in the maximum table,
        /// the balcony height may range from 0.16 to 0.30 m for every type and code.
        /// </summary>
        public static readonly double[,] minH_Balkon = Table(0.16);
        public static readonly double[,] maxH_Balkon = Table(0.30);
        public static readonly double[,] minHDecke = Table(0.16);
        /// <summary>
        /// Unlike the slab minimum, the slab maximum is one scalar for every type and code.
        /// </summary>
        public const double maxHDecke = 0.40;
        public const double minH_Balkon_Voute = 0.12;
        public const double minHWand = 0.10;
        public const double minHWandWoWu = 0.15;
        public const double minHWandWoWu_A_CH = 0.16;
        public const double maxHWand = 0.50;
        public const double maxHWDVS = 0.30;
        public const double maxOffset = 0.30;
        public const double minOffset = -0.30;

        /// <summary>
        /// Lengths come in minimum and maximum pairs; where two maxima exist, the ...Maxx limit is
        /// at most the ...Pro one, e.g. 15 m against 20 m for Lever.
        /// </summary>
        public const double minLxLever = 1.0;
        public const double maxLxLeverPro = 20.0;
        public const double maxLxLeverMaxx = 15.0;
        public const double minLyLever = 0.5;
        public const double maxLyLever = 3.0;
        public const double minLxLoggia = 1.0;
        public const double maxLxLoggiaPro = 20.0;
        public const double maxLxLoggiaMaxx = 15.0;
        public const double minLyLoggia = 0.5;
        public const double maxLyLoggia = 3.0;
        public const double minLxInner = 1.0;
        public const double maxLxInnerPro = 15.0;
        public const double maxLxInnerMaxx = 10.0;
        public const double minLyInner = 1.0;
        public const double maxLyInnerPro = 15.0;
        public const double maxLyInnerMaxx = 10.0;
        public const double maxLkxInner = 2.0;
        public const double maxLkyInner = 2.0;
        public const double minLxOuter = 1.0;
        public const double maxLxOuterPro = 15.0;
        public const double maxLxOuterMaxx = 10.0;
        public const double minLyOuter = 0.5;
        public const double maxLyOuterPro = 3.0;
        public const double maxLyOuterMaxx = 3.0;
        public const double minLkxOuter = 0.5;
        public const double maxLkxOuter = 3.0;
        public const double minLkyOuter = 0.5;
        public const double maxLkyOuter = 3.0;
        public const double maxfreieLl = 1.0;
        public const double maxfreieLr = 1.0;
        /// <summary>
        /// Column distances have a lower bound in both directions but an upper bound only in x.
        /// </summary>
        public const double minColDistancex = 0.10;
        public const double maxColDistancex = 1.0;
        public const double minColDistancey = 0.10;

        /// <summary>
        /// Upper bounds for the area loads in kN/m² and the railing line loads in kN/m.
        /// </summary>
        public const double maxgArea = 10.0;
        public const double maxg2Area = 5.0;
        public const double maxqArea = 10.0;
        public const double maxgRailing = 5.0;
        public const double maxqRailing = 3.0;
        #endregion

        #region Zeichnung
        /// <summary>Depth of the slab and wall strip (fixLy) and width of the side strip (fixLx) drawn beside the balcony.</summary>
        public const double fixLx = 0.5;
        public const double fixLy = 0.5;

        /// <summary>
        /// Each brush is frozen by Farbe, so it can be shared by all drawings and threads; setting
        /// its Color throws InvalidOperationException.
        /// </summary>
        public static readonly SolidColorBrush farbeBalkon = Farbe(0xD9, 0xD9, 0xD9);
        public static readonly SolidColorBrush farbeDecke = Farbe(0xBF, 0xBF, 0xBF);
        public static readonly SolidColorBrush farbeWD = Farbe(0xFF, 0xE6, 0x80);
        public static readonly SolidColorBrush farbeFertigteil = Farbe(0xA6, 0xA6, 0xA6);
        public static readonly SolidColorBrush farbeBauteilkanten = Farbe(0x00, 0x00, 0x00);
        public static readonly SolidColorBrush farbeBewehrung = Farbe(0xC0, 0x00, 0x00);
        public static readonly SolidColorBrush farbeMasse = Farbe(0x40, 0x40, 0x40);
        public static readonly SolidColorBrush farbeKOSystem = Farbe(0x00, 0x00, 0xFF);
        public static readonly SolidColorBrush farbeHintergrund = Farbe(0xFF, 0xFF, 0xFF);
        public static readonly SolidColorBrush farbeEditsInGrafik = Farbe(0xF2, 0xF2, 0xF2);
        public static readonly SolidColorBrush farbeEdgeNodes = Farbe(0x00, 0x70, 0xC0);
        public static readonly SolidColorBrush farbePelteNexGreen = Farbe(0x00, 0x96, 0x3F);
        public static readonly SolidColorBrush farbePolCon = Farbe(0x7F, 0x7F, 0x7F);
        public static readonly SolidColorBrush farbeKollision = Farbe(0xFF, 0x00, 0x00);
        public static readonly SolidColorBrush farbeMousOver = Farbe(0xC6, 0xE0, 0xB4);
        public static readonly SolidColorBrush farbeListSelection = Farbe(0xE2, 0xEF, 0xDA);

        /// <summary>
        /// WPF dash arrays count in multiples of the stroke thickness: 6, 3 draws a dash six
        /// thicknesses long and a gap of three; 8, 3, 2, 3 alternates a long and a short dash.
        /// </summary>
        public static readonly DoubleCollection strichtyp = Dashes(6, 3);
        public static readonly DoubleCollection strichtypKreis = Dashes(2, 2);
        public static readonly DoubleCollection strichtypRd = Dashes(8, 3, 2, 3);
        #endregion

        /// <summary>
        /// One value for every code index from 0 to anzCodes - 1.
        /// </summary>
        static double[] Fill(double v)
        {
            var a = new double[anzCodes];
            for (int c = 0; c < anzCodes; c++) a[c] = v;
            return a;
        }

        /// <summary>
        /// One value for every pair of balcony type and code, anzBalkonTypen by anzCodes entries.
        /// </summary>
        static double[,] Table(double v)
        {
            var a = new double[anzBalkonTypen, anzCodes];
            for (int b = 0; b < anzBalkonTypen; b++)
                for (int c = 0; c < anzCodes; c++) a[b, c] = v;
            return a;
        }

        /// <summary>
        /// Frozen so that no shape using the shared collection can change it.
        /// </summary>
        static DoubleCollection Dashes(params double[] d)
        {
            var dashes = new DoubleCollection(d);
            dashes.Freeze();
            return dashes;
        }

        /// <summary>
        /// Color.FromRgb sets alpha to 255, so every brush is opaque.
        /// </summary>
        static SolidColorBrush Farbe(byte r, byte g, byte b)
        {
            var brush = new SolidColorBrush(Color.FromRgb(r, g, b));
            brush.Freeze();
            return brush;
        }
    }
}
