namespace IsoDesign
{
    /// <summary>
    /// ISOPRO (Schweiz) Kurzelement, Z-Ausführung von CH-IPQS
    /// </summary>
    public class IsoPro_CH_IPQZ : IsoTypKurz
    {
        public static readonly string[] MomentenTragstufe = { "CH-IPQZ" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
