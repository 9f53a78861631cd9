/*
 * Two result kinds numbered 1 and 2, so default(ResTyp) is 0 and names no member.
 */
namespace IsoDesign.Data
{
    public enum ResTyp
    {
        Verformungen=1,
        Schnittgroessen=2
    }
}
