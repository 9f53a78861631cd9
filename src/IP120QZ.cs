namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 IP120QZ, Alternative zu IP120Q am freien Rand
    /// </summary>
    public class IP120QZ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IP120QZ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
        /// <summary>
        /// No compression bars, so always F120-A.
        /// </summary>
        public override string Get_BrandschutzKlasse(bool brandschutz, int Norm, int MomentenTragstufe, int QuerkraftTragstufe)
            => brandschutz ? FeuerW_Bez[3] : FeuerW_Bez[0];
    }
}
