namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 Varianten für Wand- und versetzte Anschlüsse (F120-AB): Zugstäbe wie IP120, Druck über
    /// Druckstäbe, je Momentenstufe eine Querkraftbewehrung (Q6, Q8 wo der Name es sagt)
    /// </summary>
    public class IP120_Var : IP120
    {
        public static readonly string[] MomentenTragstufe = { "IP120-20 Var.", "IP120-30 Var.", "IP120-50 Var.", "IP120-65 Q8 Var." };
        public static readonly string[] QuerkraftTragstufe = { "" };
        public static readonly int[] Anz_DStab = { 3, 5, 6, 6 };
        public static readonly int[] D_DStab = { 1, 1, 2, 3 };
        public static readonly double[] Lbd_DStab = Lbd(41);
        /// <summary>
        /// Minimum wall thickness in m per moment class.
        /// </summary>
        public static readonly double[] Min_hWand = { 0.175, 0.175, 0.175, 0.175 };
        public static readonly double[,,] vRd_plus = VRd(4, 1, (mt, qt) => mt == 3 ? 8 : 6, 0);

        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
        public override int Get_Anz_DStab(int mt) => Anz_DStab[mt];
        public override double Get_D_DStab(int mt) => D_Stab[D_DStab[mt]];
        public override double Get_Lbd_DStab(int mt, int qt) => Lbd_DStab[D_DStab[mt]];
        public override int Get_AnzDLager(int mt) => 0;
        public override double Get_MinhWand(int MomentenTragstufe) => Min_hWand[MomentenTragstufe];
    }
}
