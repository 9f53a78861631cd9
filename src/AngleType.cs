/*
 * Three angle kinds with explicit values 0, 1 and 2.
 */
namespace IsoDesign
{
    public enum AngleType
    {
        parallel = 0,
        outerEdge = 1,
        innerEdge = 2
    }
}
