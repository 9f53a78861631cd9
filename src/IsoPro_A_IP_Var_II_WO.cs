namespace IsoDesign
{
    /// <summary>
    /// Variante II_WO (Wand oben)
    /// </summary>
    public class IsoPro_A_IP_Var_II_WO : IsoPro_A_IP_Var
    {
    }
}
