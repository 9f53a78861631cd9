namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 Kurzelement für Querkraft in beiden Richtungen
    /// </summary>
    public class IP120QQS : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IP120QQS" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        /// <summary>
        /// Shear both ways: the minus side matches the plus side.
        /// </summary>
        public override double Get_vRd_minus(int fck, int mt, int qt) => Get_vRd_plus(fck, mt, qt);
        public override int Get_AnzDLagerMinus(int qt, int mt) => Get_AnzDLagerPlus(qt, mt);
        /// <summary>
        /// No compression bars, so always F120-A.
        /// </summary>
        public override string Get_BrandschutzKlasse(bool brandschutz, int Norm, int MomentenTragstufe, int QuerkraftTragstufe)
            => brandschutz ? FeuerW_Bez[3] : FeuerW_Bez[0];
    }
}
