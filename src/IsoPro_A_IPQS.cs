namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Österreich und Gruppe) Kurzelement am freien Rand
    /// </summary>
    public class IsoPro_A_IPQS : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IPQS" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
