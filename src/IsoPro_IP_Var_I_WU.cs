namespace IsoDesign
{
    /// <summary>
    /// Variante I_WU (Wand unten)
    /// </summary>
    public class IsoPro_IP_Var_I_WU : IsoPro_IP_Var
    {
    }
}
