/*
 * auto comes first, so it is the default value 0.
 */
namespace IsoDesign.Data
{
    public enum IsoEingabe
    {
        auto,
        manuell
    }
}
