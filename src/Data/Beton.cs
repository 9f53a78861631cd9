/*
 * Beton orders four grades 0 to 3, and EMod attaches a number to each grade of the same name.
 */
namespace IsoDesign.Data
{
    public enum Beton
    {
        C20,   //0
        C25,  //1
        C30,  //2
        C35  //3
    }
    public enum EMod
    {
        C20 = 30000,
        C25 = 31000,
        C30 = 33000,
        C35 = 34000
    }
}
