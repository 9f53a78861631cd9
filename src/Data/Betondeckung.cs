/*
 * Three choices indexed 0 to 2 by order, of which DefaultValues picks cv35.
 */
namespace IsoDesign.Data
{
    public enum Betondeckung
    {
        cv30,
        cv35,
        cv50
    }
}
