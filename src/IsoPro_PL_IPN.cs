namespace IsoDesign
{
    /// <summary>
    /// ISOPRO für Polen: Daten wie IsoPro_IP
    /// </summary>
    public class IsoPro_PL_IPN : IsoPro_IP
    {
    }
}
