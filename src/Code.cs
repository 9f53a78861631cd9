/*
 * Lists twenty countries that take the values 0 to 19 from their order, so inserting a member
 * would shift every later value.
 */
namespace IsoDesign
{
    public enum Code
    {
        German, //0
        Swiss, //1
        Austria, //2
        Belgium, //3
        UK, //4
        Poland, //5
        Lithaunia, //6
        Danmark, //7
        Finland, //8
        Romania, //9
        Estonia, //10
        Slovenia, //11
        Czech, //12
        Russia, //13
        Netherlands, //14
        Hungary, //15
        France, //16
        Italy, //17
        Norway, //18
        Spain //19
    }
}
