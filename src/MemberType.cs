/*
 * Five member kinds with explicit values 0 to 4.
 */
namespace IsoDesign
{
    public enum MemberType
    {
        BalkonPlatte = 0,
        WandUnten = 1,
        WandOben = 2,
        PlatteOben = 3,
        PlatteUnten = 4
    }
}
