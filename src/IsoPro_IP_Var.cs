namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Varianten für Wand- und höhenversetzte Anschlüsse: Stäbe wie IsoPro_IP, je Momentenstufe
    /// eine Querkraftbewehrung (Q6, Q8 wo der Name es sagt)
    /// </summary>
    public class IsoPro_IP_Var : IsoPro_IP
    {
        public static readonly string[] MomentenTragstufe = { "IP 20 Var.", "IP 30 Var.", "IP 50 Var.", "IP 65 Q8 Var." };
        public static readonly string[] QuerkraftTragstufe = { "" };
        public static readonly double[,,] vRd_plus = VRd(4, 1, (mt, qt) => mt == 3 ? 8 : 6, 0);

        public override int Count_qt() => QuerkraftTragstufe.Length;
        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        public override string Get_QuerkraftTragstufe(int qt, int mt) => QuerkraftTragstufe[qt];
        public override double Get_vRd_plus(int fck, int mt, int qt) => vRd_plus[fck, mt, qt];
    }
}
