/*
 * Four product kinds valued 0 to 3 by declaration order.
 */
namespace IsoDesign
{
    public enum DampingType
    {
        ISOPRO, //0
        ISOMAXX, //1
        ISOPRO120, //2
        ISOPRO80 //3
    }
}
