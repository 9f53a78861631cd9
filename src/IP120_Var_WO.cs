namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 Variante WO (Wand oben)
    /// </summary>
    public class IP120_Var_WO : IP120_Var
    {
    }
}
