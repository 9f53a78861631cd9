/*
 * Six codes indexed 0 to 5 by declaration order.
 */
namespace IsoDesign.Data
{
    public enum DesignCode
    {
        de,//0
        ch,//1
        at,//2
        be,//3
        uk,//4
        pl,//5
    }
}
