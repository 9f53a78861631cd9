/*
 * Two situations with explicit values 10 and 20 rather than 0 and 1.
 */
namespace IsoDesign.Data
{
    public enum Bemessungssituation
    {
        GZT=10,
        GZG=20
    }
}
