namespace IsoDesign
{
    /// <summary>
    /// Variante III_HV (Platte oben)
    /// </summary>
    public class IsoPro_CH_IP_Var_III_HV : IsoPro_CH_IP_Var
    {
    }
}
