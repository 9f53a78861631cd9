namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Österreich und Gruppe) Querkraftbauteil am freien Rand
    /// </summary>
    public class IsoPro_A_IPQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IPQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
