namespace IsoDesign
{
    /// <summary>
    /// ISOMAXX Kurzelement am freien Rand
    /// </summary>
    public class IsoMaxx_IMQS : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IMQS" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
