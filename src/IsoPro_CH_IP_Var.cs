namespace IsoDesign
{
    /// <summary>
    /// ISOPRO Varianten für die Schweiz: Daten wie IsoPro_IP_Var, eigene Bezeichnungen
    /// </summary>
    public class IsoPro_CH_IP_Var : IsoPro_IP_Var
    {
        public static readonly string[] MomentenTragstufe = { "CH-IP 20 Var.", "CH-IP 30 Var.", "CH-IP 50 Var.", "CH-IP 65 Q8 Var." };

        public override string Get_MomentenTragstufe(int mt) => MomentenTragstufe[mt];
    }
}
