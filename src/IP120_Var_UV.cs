namespace IsoDesign
{
    /// <summary>
    /// ISOPRO 120 Variante UV (Platte unten)
    /// </summary>
    public class IP120_Var_UV : IP120_Var
    {
    }
}
