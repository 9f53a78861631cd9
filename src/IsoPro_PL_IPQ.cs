namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Polen) Querkraftbauteil am freien Rand
    /// </summary>
    public class IsoPro_PL_IPQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IPQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
