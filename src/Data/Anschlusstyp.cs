/*
 * Five connection kinds valued 0 to 4, with Decke as the default 0.
 */
namespace IsoDesign.Data
{
    public enum Anschlusstyp
    {
        Decke, //0
        Var_I_WU, //1
        Var_II_WO, //2
        Var_III_HV, //3
        Var_III_UV  //4
    }
}
