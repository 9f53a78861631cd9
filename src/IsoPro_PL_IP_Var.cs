namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Varianten für Polen (alle Wand- und Versatzanschlüsse): Daten wie IsoPro_IP_Var
    /// </summary>
    public class IsoPro_PL_IP_Var : IsoPro_IP_Var
    {
    }
}
