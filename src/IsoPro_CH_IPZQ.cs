namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Schweiz) CH-IPZQ, Alternative zu CH-IPQ am freien Rand
    /// </summary>
    public class IsoPro_CH_IPZQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "CH-IPZQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
