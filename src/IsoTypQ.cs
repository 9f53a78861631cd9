namespace IsoDesign
{
    /// <summary>
    /// Querkraftbauteile (IPQ, IMQ, IP120Q und ihre Z-Varianten) an Rändern ohne Moment: eine Zeile,
    /// benannt nach dem Bauteil, die Querkraftstufen darunter; kein Momentenwiderstand
    /// </summary>
    public class IsoTypQ : IsoTyp
    {
        public static readonly string[] QuerkraftTragstufe = { "Q4", "Q6", "Q8" };
        public static readonly int[] Anz_QStabS = { 4, 6, 8 };
        public static readonly int[] D_QStabS = { 0, 0, 0 };
        public static readonly double[] Lbd_QStab_Balkon = Lbd(41);
        public static readonly double[] Lbd_QStab_Decke = Lbd(41);
        /// <summary>
        /// One compression bearing per two shear bars.
        /// </summary>
        public static readonly int[] Anz_DQplusLager = { 2, 3, 4 };
        public static readonly double[,,] vRd_plus = VRd(1, 3, (mt, qt) => Anz_QStabS[qt], 0);

        public override int Count_mt() => 1;
        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
        public override int Get_Anz_QStabS(int qt, int mt) => Anz_QStabS[qt];
        public override double Get_D_QStabS(int qt, int mt) => D_Stab[D_QStabS[qt]];
        public override double Get_Lbd_QStab_Balkon(int qt, int mt) => Lbd_QStab_Balkon[D_QStabS[qt]];
        public override double Get_Lbd_QStab_Decke(int qt, int mt) => Lbd_QStab_Decke[D_QStabS[qt]];
        public override int Get_AnzDLagerPlus(int qt, int mt) => Anz_DQplusLager[qt];
    }
}
