namespace IsoDesign
{
    using System;
    using System.Linq;
    using System.Windows.Media;

    /// <summary>
    /// Product type of a connection element. The plain type offers no load classes; the families
    /// override the getters to index their static tables (mt: moment class, qt: shear class,
    /// cv: cover index 0/1/2 = 30/35/50 mm, h: index into Elementhoehe, fck: concrete class 0/1/2 = C20/C25/C30).
    /// </summary>
    public class IsoTyp
    {
        /// <summary>
        /// Element heights in mm, 160 to 280 in 1 cm steps (index = centimetres above 16).
        /// </summary>
        public static readonly double[] Elementhoehe = { 160, 170, 180, 190, 200, 210, 220, 230, 240, 250, 260, 270, 280 };
        public static readonly string[] FeuerW_Bez = { "kein Brandschutzbauteil", "F90", "F120-AB", "F120-A" };
        /// <summary>
        /// Bar diameters in mm; the bar tables of the families hold indices into it.
        /// </summary>
        public static readonly double[] D_Stab = { 8, 12, 14, 16, 20 };
        private static readonly string[] BezZusatz = { "", "WU", "WO", "HV", "UV" };

        // Placeholder data (see README): the tables are worked out from these.
        protected const double fyd = 435.0;                              // N/mm², B500 / 1.15
        protected static readonly double[] cvMm = { 30, 35, 50 };        // cover of the cv index, mm

        public int betondeckung;

        public virtual int Count_mt() => 0;
        public virtual int Count_qt() => 0;
        public virtual string Get_MomentenTragstufe(int mt) => "";
        public virtual string Get_QuerkraftTragstufe(int qt, int mt) => "";
        public virtual bool qtIsValid(int qt, int mt) => true;
        public virtual string Get_BezZusatz(MemberType memberType) => BezZusatz[(int)memberType];
        public virtual bool isVZE(int mt, int qt, int h) => false;
        public virtual bool isInParts() => false;
        public virtual bool hatched() => false;
        public virtual Brush Get_farbeWD() => Brushes.Yellow;

        public virtual string Get_BrandschutzKlasse(bool brandschutz, int Norm, int MomentenTragstufe, int QuerkraftTragstufe)
            => brandschutz ? FeuerW_Bez[1] : FeuerW_Bez[0];

        /// <summary>
        /// Moment resistance in kNm/m; steel governs the placeholder tables, so C20 and C30 read the C25 value.
        /// </summary>
        public virtual double Get_mRd_C20(int cv, int MomentenTragstufe, int Elementhoehe) => Get_mRd_C25(cv, MomentenTragstufe, Elementhoehe);
        public virtual double Get_mRd_C25(int cv, int MomentenTragstufe, int Elementhoehe) => 0;
        public virtual double Get_mRd_C30(int cv, int MomentenTragstufe, int Elementhoehe) => Get_mRd_C25(cv, MomentenTragstufe, Elementhoehe);
        /// <summary>
        /// Shear resistance in kN/m (short elements: kN per element).
        /// </summary>
        public virtual double Get_vRd_plus(int fck, int MomentenTragstufe, int QuerkraftTragstufe) => 0;
        public virtual double Get_vRd_minus(int fck, int MomentenTragstufe, int QuerkraftTragstufe) => 0;
        /// <summary>
        /// Height range in mm: 160 to 280, from 180 with 50 mm cover.
        /// </summary>
        public virtual double Get_Mindesthoehe(int QuerkraftTragstufe, int cv, int MomentenTragstufe) => hMin(cv);
        public virtual double Get_Maxhoehe(int QuerkraftTragstufe, int MomentenTragstufe) => 280;
        /// <summary>
        /// Length of a short element in mm; 400 is the reference length the callers scale from.
        /// </summary>
        public virtual double Get_lengthKurzEle(int QuerkraftTragstufe) => 400;
        /// <summary>
        /// Minimum wall thickness in m.
        /// </summary>
        public virtual double Get_MinhWand(int MomentenTragstufe) => 0;

        // Bars: counts per metre, diameters and anchorage lengths in mm, bar positions in m.
        public virtual int Get_Anz_ZStab(int MomentenTragstufe) => 0;
        public virtual double Get_StababstandZ(int Stabindex, int mt) => 0;
        public virtual bool Get_Zugstabbelegung(int Anzahl, int Stabindex, int mt) => false;
        public virtual double Get_D_ZStab(int MomentenTragstufe) => 0;
        public virtual double Get_Lbd_ZStab_Balkon(int MomentenTragstufe) => 0;
        public virtual double Get_Lbd_ZStab_Decke(int MomentenTragstufe) => 0;
        public virtual double Get_Lbd_ZStab_Decke_Wand(int MomentenTragstufe) => Get_Lbd_ZStab_Decke(MomentenTragstufe);
        public virtual int Get_Anz_DStab(int MomentenTragstufe) => 0;
        public virtual double Get_D_DStab(int MomentenTragstufe) => 0;
        public virtual double Get_Lbd_DStab(int MomentenTragstufe, int QuerkraftTragstufe) => 0;
        public virtual int Get_AnzDLager(int MomentenTragstufe) => 0;
        public virtual int Get_AnzDLagerPlus(int QuerkraftTragstufe, int MomentenTragstufe) => 0;
        public virtual int Get_AnzDLagerMinus(int QuerkraftTragstufe, int MomentenTragstufe) => 0;
        public virtual int Get_Anz_QStabS(int QuerkraftTragstufe, int MomentenTragstufe) => 0;
        public virtual double Get_D_QStabS(int QuerkraftTragstufe, int MomentenTragstufe) => 0;
        public virtual double Get_Lbd_QStab_Balkon(int QuerkraftTragstufe, int MomentenTragstufe) => 0;
        public virtual double Get_Lbd_QStab_Decke(int QuerkraftTragstufe, int MomentenTragstufe) => 0;

        protected static double hMin(int cv) => cv == 2 ? 180 : 160;

        /// <summary>
        /// Yield force of one bar of diameter index d, kN.
        /// </summary>
        protected static double Stabkraft(int d) => Math.PI * D_Stab[d] * D_Stab[d] / 4 * fyd / 1000;

        /// <summary>
        /// mRd [cv, mt, h] in kNm: anz[mt] tension bars x yield force x lever arm (height - cover - 35 mm
        /// inner cover); zero below the minimum height of the cover.
        /// </summary>
        protected static double[,,] MRd(int[] anz, int[] d)
        {
            var t = new double[3, anz.Length, Elementhoehe.Length];
            for (int cv = 0; cv < 3; cv++)
                for (int mt = 0; mt < anz.Length; mt++)
                    for (int h = 0; h < Elementhoehe.Length; h++)
                        t[cv, mt, h] = Elementhoehe[h] < hMin(cv) ? 0 : anz[mt] * Stabkraft(d[mt]) * (Elementhoehe[h] - cvMm[cv] - 35) / 1000;
            return t;
        }

        /// <summary>
        /// vRd [fck, mt, qt] in kN: anz(mt, qt) shear bars x yield force x sin 45°; steel governs, so
        /// alike for each concrete class.
        /// </summary>
        protected static double[,,] VRd(int nMt, int nQt, Func<int, int, int> anz, int d)
        {
            var t = new double[3, nMt, nQt];
            for (int f = 0; f < 3; f++)
                for (int mt = 0; mt < nMt; mt++)
                    for (int qt = 0; qt < nQt; qt++)
                        t[f, mt, qt] = anz(mt, qt) * Stabkraft(d) * Math.Sin(Math.PI / 4);
            return t;
        }

        /// <summary>
        /// tanAlpha [cv, mt, h] in percent: joint rotation at full moment, the steel strain fyd/Es over
        /// the stretched bar length laenge (mm) divided by the lever arm.
        /// </summary>
        protected static double[,,] TanAlpha(int nMt, double laenge)
        {
            var t = new double[3, nMt, Elementhoehe.Length];
            for (int cv = 0; cv < 3; cv++)
                for (int mt = 0; mt < nMt; mt++)
                    for (int h = 0; h < Elementhoehe.Length; h++)
                        t[cv, mt, h] = 100 * fyd / 200000 * laenge / (Elementhoehe[h] - cvMm[cv] - 35);
            return t;
        }

        /// <summary>
        /// Anchorage length in mm per diameter index: faktor x diameter.
        /// </summary>
        protected static double[] Lbd(double faktor) => D_Stab.Select(d => Math.Round(faktor * d)).ToArray();

        /// <summary>
        /// 16 bar slots spread over laenge (m), each in the middle of its sixteenth.
        /// </summary>
        protected static double[] Abstand(double laenge) => Enumerable.Range(0, 16).Select(i => (i + 0.5) * laenge / 16).ToArray();

        /// <summary>
        /// Row n - von holds n bars spread evenly over the 16 slots, for n from von to bis.
        /// </summary>
        protected static bool[,] Belegung(int von, int bis)
        {
            var t = new bool[bis - von + 1, 16];
            for (int n = von; n <= bis; n++)
                for (int i = 0; i < 16; i++)
                    t[n - von, i] = i * n % 16 < n;
            return t;
        }
    }
}
