namespace IsoDesign
{
    /// <summary>
    /// Variante II_WO (Wand oben)
    /// </summary>
    public class IsoPro_IP_Var_II_WO : IsoPro_IP_Var
    {
    }
}
