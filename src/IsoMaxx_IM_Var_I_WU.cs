namespace IsoDesign
{
    /// <summary>
    /// Variante I_WU (Wand unten)
    /// </summary>
    public class IsoMaxx_IM_Var_I_WU : IsoMaxx_IM_Var
    {
    }
}
