namespace IsoDesign
{
    /// <summary>
    /// Variante III_HV (Platte oben)
    /// </summary>
    public class IsoPro_IP_Var_III_HV : IsoPro_IP_Var
    {
    }
}
