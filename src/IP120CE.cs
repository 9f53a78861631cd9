/*
 * Describes a 0.5 m CE variant of ISOPRO 120 by declaring new static tables under IP120's names
 * and overriding the getters to read them; inside this class the simple names bind to these
 * tables, not the base ones. Members not overridden here, such as isVZE and Get_BrandschutzKlasse,
 * still come from IP120.
 */
namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 mit CE-Kennzeichnung, Element 0,5 m: Tabellen je Element, die Getter rechnen mRd und vRd
    /// auf 1,0 m um; Druck über Druckstäbe statt Drucklager
    /// </summary>
    public class IP120CE : IP120
    {
        /// <summary>
        /// Three moment classes against four in IP120, so Count_mt gives 3 and mt runs from 0 to 2
        /// in every per-class table below.
        /// </summary>
        public static readonly string[] MomentenTragstufe = { "IP120-20 CE", "IP120-30 CE", "IP120-50 CE" };
        public static readonly string[] QuerkraftTragstufe = { "Q4", "Q6", "Q8" };
        /// <summary>
        /// Bars per element; the smallest class has no compression bars.
        /// </summary>
        public static readonly int[] Anz_ZStab = { 2, 3, 4 };
        public static readonly int[] D_ZStab = { 1, 1, 2 };
        /// <summary>
        /// The inherited Get_BrandschutzKlasse calls the Get_Anz_DStab override here, so with fire
        /// protection on, mt 0 (no compression bars) gives FeuerW_Bez[3] and mt 1 or 2 give
        /// FeuerW_Bez[2].
        /// </summary>
        public static readonly int[] Anz_DStab = { 0, 3, 4 };
        public static readonly int[] D_DStab = { 1, 1, 2 };
        public static readonly int[] Anz_QStabS = { 2, 3, 4 };
        /// <summary>
        /// Every shear class uses diameter index 0, so Get_D_QStabS and both shear bar anchorage
        /// getters return the same value for any qt.
        /// </summary>
        public static readonly int[] D_QStabS = { 0, 0, 0 };
        /// <summary>
        /// One layout for all classes: 4 of 16 slots over the 0.5 m element.
        /// </summary>
        public static readonly double[] ZugstabAbstand = Abstand(0.5);
        public static readonly bool[,] ZugstabBelegung = Belegung(4, 4);
        public static readonly double[] Lbd_ZStab_Balkon = Lbd(59);
        public static readonly double[] Lbd_ZStab_Decke = Lbd(59);
        public static readonly double[] Lbd_DStab = Lbd(41);
        public static readonly double[] Lbd_QStab_Balkon = Lbd(41);
        public static readonly double[] Lbd_QStab_Decke = Lbd(41);
        /// <summary>
        /// Height range in mm per shear class (CE elements get 50 mm cover).
        /// </summary>
        public static readonly double[] Mindesthoehe = { 180, 190, 200 };
        public static readonly double[] Maxhoehe = { 280, 280, 280 };
        /// <summary>
        /// Static fields initialise in text order, so the count tables these two lines read must
        /// stay declared above them.
        /// </summary>
        public static readonly double[,,] vRd_plus = VRd(3, 3, (mt, qt) => Anz_QStabS[qt], 0);
        public static readonly double[,,] mRd_C25 = MRd(Anz_ZStab, D_ZStab);

        public override int Count_mt() => MomentenTragstufe.Length;
        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        /// <summary>
        /// Unlike IP120, where Q8 is invalid, all three shear classes are offered.
        /// </summary>
        public override bool qtIsValid(int qt, int mt) => true;
        /// <summary>
        /// A table value per 0.5 m element is divided by 0.5 to give a value per metre, e.g. 12 per
        /// element becomes 24 per metre.
        /// </summary>
        public override double Get_mRd_C25(int cv, int mt, int h) => mRd_C25[cv, mt, h] / 0.5;
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt] / 0.5;
        /// <summary>
        /// Only the shear class picks the height; the concrete class and moment class are ignored.
        /// </summary>
        public override double Get_Mindesthoehe(int qt, int cv, int mt) => Mindesthoehe[qt];
        public override double Get_Maxhoehe(int qt, int mt) => Maxhoehe[qt];
        public override int Get_Anz_ZStab(int mt) => Anz_ZStab[mt];
        public override double Get_StababstandZ(int Stabindex, int mt) => ZugstabAbstand[Stabindex];
        /// <summary>
        /// Reads row 0 for every bar count and class, unlike IP120, which reads row Anzahl - 3.
        /// </summary>
        public override bool Get_Zugstabbelegung(int Anzahl, int Stabindex, int mt) => ZugstabBelegung[0, Stabindex];
        public override double Get_D_ZStab(int mt) => D_Stab[D_ZStab[mt]];
        public override double Get_Lbd_ZStab_Balkon(int mt) => Lbd_ZStab_Balkon[D_ZStab[mt]];
        public override double Get_Lbd_ZStab_Decke(int mt) => Lbd_ZStab_Decke[D_ZStab[mt]];
        public override int Get_Anz_DStab(int mt) => Anz_DStab[mt];
        public override double Get_D_DStab(int mt) => D_Stab[D_DStab[mt]];
        public override double Get_Lbd_DStab(int mt, int qt) => Lbd_DStab[D_DStab[mt]];
        public override int Get_AnzDLager(int mt) => 0;
        public override int Get_AnzDLagerPlus(int qt, int mt) => 0;
        public override int Get_AnzDLagerMinus(int qt, int mt) => 0;
        public override int Get_Anz_QStabS(int qt, int mt) => Anz_QStabS[qt];
        public override double Get_D_QStabS(int qt, int mt) => D_Stab[D_QStabS[qt]];
        public override double Get_Lbd_QStab_Balkon(int qt, int mt) => Lbd_QStab_Balkon[D_QStabS[qt]];
        public override double Get_Lbd_QStab_Decke(int qt, int mt) => Lbd_QStab_Decke[D_QStabS[qt]];
    }
}
