namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Kurzelement, Z-Ausführung von IPQS
    /// </summary>
    public class IsoPro_IPQZ : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IPQZ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
