/*
 * Five edge kinds numbered 0 to 4 by declaration order.
 */
namespace IsoDesign
{
    public enum EdgeType
    {
        gelenkig, //0
        eingespannt, //1
        filler, //2
        freierRand, //3
        bruestung //4

    }
}
