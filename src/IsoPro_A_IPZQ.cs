namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Österreich und Gruppe) IPZQ, Alternative zu IPQ am freien Rand
    /// </summary>
    public class IsoPro_A_IPZQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IPZQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
