namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Schweiz) Kurzelement für Querkraft in beiden Richtungen
    /// </summary>
    public class IsoPro_CH_IPTQQS : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "CH-IPTQQS" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        /// <summary>
        /// Shear both ways: the minus side matches the plus side.
        /// </summary>
        public override double Get_vRd_minus(int fck, int mt, int qt) => Get_vRd_plus(fck, mt, qt);
        public override int Get_AnzDLagerMinus(int qt, int mt) => Get_AnzDLagerPlus(qt, mt);
    }
}
