/*
 * Describes one product family as fixed tables built once when the type initializes: four moment
 * classes and three shear classes, with each getter indexing those tables by the mt, qt, cv, fck
 * and h indices of IsoTyp. Bar diameters are stored as indices into D_Stab, and the same index
 * picks the anchorage length.
 */
namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Anschluss an eine eingespannte Balkonplatte (Zug- und Druckstäbe, Querkraftstäbe)
    /// </summary>
    public class IsoPro_IP : IsoTyp
    {
        public static readonly string[] MomentenTragstufe = { "IP 20", "IP 30", "IP 50", "IP 65" };
        public static readonly string[] QuerkraftTragstufe = { "Q4", "Q6", "Q8" };
        /// <summary>
        /// Bars per metre; the D_ tables hold indices into IsoTyp.D_Stab and key the anchorage lengths.
        /// </summary>
        public static readonly int[] Anz_ZStab = { 3, 5, 6, 6 };
        public static readonly int[] D_ZStab = { 1, 1, 2, 3 };
        public static readonly int[] Anz_DStab = { 3, 5, 6, 6 };
        public static readonly int[] D_DStab = { 1, 1, 2, 3 };
        public static readonly int[] Anz_QStabS = { 4, 6, 8 };
        public static readonly int[] D_QStabS = { 0, 0, 0 };
        public static readonly double[] Lbd_ZStab_Balkon = Lbd(59);
        public static readonly double[] Lbd_ZStab_Decke = Lbd(59);
        public static readonly double[] Lbd_DStab = Lbd(41);
        /// <summary>
        /// Static initializers run in text order, so the count and diameter tables must stay above
        /// these calls; if they were moved below, MRd and the shear lambda would read null.
        /// </summary>
        public static readonly double[,,] mRd_C25 = MRd(Anz_ZStab, D_ZStab);
        /// <summary>
        /// Every moment class gets the same value: Q4 gives 4 x 21.87 kN x sin 45°, about 61.8 kN.
        /// </summary>
        public static readonly double[,,] vRd_plus = VRd(4, 3, (mt, qt) => Anz_QStabS[qt], 0);
        public static readonly double[,,] tanAlpha_C20 = TanAlpha(4, 200);
        /// <summary>
        /// This is the same array object as the C20 table, not a copy.
        /// </summary>
        public static readonly double[,,] tanAlpha_C25 = tanAlpha_C20;
        public static readonly double[,,] tanAlpha_C30 = tanAlpha_C20;

        public override int Count_mt() => MomentenTragstufe.Length;
        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override double Get_mRd_C25(int cv, int mt, int h) => mRd_C25[cv, mt, h];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
        public override int Get_Anz_ZStab(int mt) => Anz_ZStab[mt];
        public override double Get_D_ZStab(int mt) => D_Stab[D_ZStab[mt]];
        /// <summary>
        /// For mt 2 the diameter index is 2 (14 mm), so the length is 59 x 14 = 826 mm.
        /// </summary>
        public override double Get_Lbd_ZStab_Balkon(int mt) => Lbd_ZStab_Balkon[D_ZStab[mt]];
        public override double Get_Lbd_ZStab_Decke(int mt) => Lbd_ZStab_Decke[D_ZStab[mt]];
        public override int Get_Anz_DStab(int mt) => Anz_DStab[mt];
        public override double Get_D_DStab(int mt) => D_Stab[D_DStab[mt]];
        public override double Get_Lbd_DStab(int mt, int qt) => Lbd_DStab[D_DStab[mt]];
    }
}
