namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Varianten für Österreich und die Länder seiner Gruppe: Daten wie IsoPro_IP_Var
    /// </summary>
    public class IsoPro_A_IP_Var : IsoPro_IP_Var
    {
    }
}
