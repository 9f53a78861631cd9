namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Schweiz) Querkraftbauteil am freien Rand
    /// </summary>
    public class IsoPro_CH_IPQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "CH-IPQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
