namespace IsoDesign
{
    /// <summary>
    /// Variante III_HV (Platte oben)
    /// </summary>
    public class IsoMaxx_IM_Var_III_HV : IsoMaxx_IM_Var
    {
    }
}
