/*
 * Two choices, auto then manual, implicitly valued 0 and 1.
 */
namespace IsoDesign
{
    public enum AreaLoadType
    {
        auto,
        manual
    }
}
