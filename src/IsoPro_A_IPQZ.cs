namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Österreich und Gruppe) Kurzelement, Z-Ausführung von IPQS
    /// </summary>
    public class IsoPro_A_IPQZ : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IPQZ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
