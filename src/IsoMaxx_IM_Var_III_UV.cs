namespace IsoDesign
{
    /// <summary>
    /// Variante III_UV (Platte unten)
    /// </summary>
    public class IsoMaxx_IM_Var_III_UV : IsoMaxx_IM_Var
    {
    }
}
