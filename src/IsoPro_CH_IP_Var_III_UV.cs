namespace IsoDesign
{
    /// <summary>
    /// Variante III_UV (Platte unten)
    /// </summary>
    public class IsoPro_CH_IP_Var_III_UV : IsoPro_CH_IP_Var
    {
    }
}
