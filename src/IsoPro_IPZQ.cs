namespace IsoDesign
{
    /// <summary>
    /// ISOPRO IPZQ, Alternative zu IPQ am freien Rand
    /// </summary>
    public class IsoPro_IPZQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IPZQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
