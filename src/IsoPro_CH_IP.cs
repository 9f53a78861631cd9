namespace IsoDesign
{
    /// <summary>
    /// ISOPRO für die Schweiz: Daten wie IsoPro_IP, eigene Bezeichnungen
    /// </summary>
    public class IsoPro_CH_IP : IsoPro_IP
    {
        public static readonly string[] MomentenTragstufe = { "CH-IP 20", "CH-IP 30", "CH-IP 50", "CH-IP 65" };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
