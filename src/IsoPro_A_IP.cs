namespace IsoDesign
{
    /// <summary>
    /// ISOPRO für Österreich und die Länder seiner Gruppe: Daten wie IsoPro_IP
    /// </summary>
    public class IsoPro_A_IP : IsoPro_IP
    {
    }
}
