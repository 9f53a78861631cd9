namespace IsoDesign
{
    /// <summary>
    /// ISOMAXX Varianten für Wand- und höhenversetzte Anschlüsse: Stäbe wie IsoMaxx_IM, je Momentenstufe
    /// eine Querkraftbewehrung (Q6, Q8 wo der Name es sagt)
    /// </summary>
    public class IsoMaxx_IM_Var : IsoMaxx_IM
    {
        public static readonly string[] MomentenTragstufe = { "IM 20 Var.", "IM 30 Var.", "IM 50 Var.", "IM 65 Q8 Var." };
        public static readonly string[] QuerkraftTragstufe = { "" };
        public static readonly double[,,] vRd_plus = VRd(4, 1, (mt, qt) => mt == 3 ? 8 : 6, 0);

        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
    }
}
