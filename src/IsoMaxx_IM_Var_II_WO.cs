namespace IsoDesign
{
    /// <summary>
    /// Variante II_WO (Wand oben)
    /// </summary>
    public class IsoMaxx_IM_Var_II_WO : IsoMaxx_IM_Var
    {
    }
}
