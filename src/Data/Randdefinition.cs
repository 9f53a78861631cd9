/*
 * Four edge conditions indexed 0 to 3 by declaration order.
 */
namespace IsoDesign.Data
{
    public enum Randdefinition
    {
        freeEdge,// 0
        railing, // 1
        supported, // 2
        clamped // 3
    }
}
