namespace IsoDesign
{
    /// <summary>
    /// Kurzelemente (QS, QZ, QQS) am freien Rand: jede Querkraftstufe ist eine Elementlänge (Name in cm),
    /// Stäbe und Widerstand je Element
    /// </summary>
    public class IsoTypKurz : IsoTypQ
    {
        public static readonly string[] QuerkraftTragstufe = { "40", "50", "100" };
        public static readonly double[] LengthKurzEle = { 400, 500, 1000 };
        /// <summary>
        /// Four shear bars per metre, at least two per element.
        /// </summary>
        public static readonly int[] Anz_QStabS = { 2, 2, 4 };
        public static readonly int[] Anz_DQplusLager = { 1, 1, 2 };
        public static readonly double[,,] vRd_plus = VRd(1, 3, (mt, qt) => Anz_QStabS[qt], 0);

        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override double Get_lengthKurzEle(int qt) => LengthKurzEle[qt];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
        public override int Get_Anz_QStabS(int qt, int mt) => Anz_QStabS[qt];
        public override int Get_AnzDLagerPlus(int qt, int mt) => Anz_DQplusLager[qt];
    }
}
