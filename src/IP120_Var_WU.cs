namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 Variante WU (Wand unten)
    /// </summary>
    public class IP120_Var_WU : IP120_Var
    {
    }
}
