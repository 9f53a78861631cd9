namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Kurzelement am freien Rand
    /// </summary>
    public class IsoPro_IPQS : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IPQS" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
