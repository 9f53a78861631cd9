namespace IsoDesign
{
    /// <summary>
    /// Variante I_WU (Wand unten)
    /// </summary>
    public class IsoPro_A_IP_Var_I_WU : IsoPro_A_IP_Var
    {
    }
}
