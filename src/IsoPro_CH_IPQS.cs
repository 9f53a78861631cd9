namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Schweiz) Kurzelement am freien Rand
    /// </summary>
    public class IsoPro_CH_IPQS : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "CH-IPQS" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
