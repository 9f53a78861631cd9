/*
 * Gives fourteen variants the values 20 to 33, with the same suffixes as IsoPro shifted by 20, so
 * the two ranges never overlap.
 */
namespace IsoDesign.Data
{
    public enum IsoMaxx
    {
        IM = 20,
        IM2teilig = 21,
        IMEck = 22,
        IM_WU = 23,
        IM_WO = 24,
        IM_HV = 25,
        IM_UV = 26,
        IMQ = 27,
        IMQS = 28,
        IMQZ = 29,
        IMQQ = 30,
        IMQQS = 31,
        IMH = 32,
        IME = 33
    }
}
