namespace IsoDesign
{
    /// <summary>
    /// ISOMAXX Querkraftbauteil am freien Rand
    /// </summary>
    public class IsoMaxx_IMQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IMQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
