/*
 * Five balcony layouts with explicit values 0 to 4, so default(BalconyType) is Basic.
 */
namespace IsoDesign
{
    public enum BalconyType
    {
        Basic = 0,
        Loggia = 1,
        InsideCorner = 2,
        OutsideCorner = 3, //Außenecke
        Free = 4
    }
}
