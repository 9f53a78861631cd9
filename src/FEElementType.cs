/*
 * Element shapes with implicit values 0 to 2 in declaration order.
 */
namespace IsoDesign
{
    public enum FEElementType
    {
        Line,
        Triangle,
        Quad
    }
}
