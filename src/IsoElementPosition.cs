/*
 * None takes 0, so a default value means no position.
 */
namespace IsoDesign
{
    public enum IsoElementPosition
    {
        None,
        Left,
        Middle,
        Right
    }
}
