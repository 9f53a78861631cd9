/*
 * Starts at 1, so the following members take 2, 3 and 4.
 */
namespace IsoDesign.Data
{
    public enum Lastfall
    {
        Eigengewicht = 1,
        Ausbau,
        Verkehr,
        Verkehr2
    }
}
