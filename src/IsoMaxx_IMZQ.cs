namespace IsoDesign
{
    /// <summary>
    /// ISOMAXX IMZQ, Alternative zu IMQ am freien Rand
    /// </summary>
    public class IsoMaxx_IMZQ : IsoTypQ
    {
        public static readonly string[] MomentenTragstufe = { "IMZQ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
