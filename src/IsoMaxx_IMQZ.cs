namespace IsoDesign
{
    /// <summary>
    /// ISOMAXX Kurzelement, Z-Ausführung von IMQS
    /// </summary>
    public class IsoMaxx_IMQZ : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "IMQZ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
