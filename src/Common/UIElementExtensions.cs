using System.Windows;
using System.Windows.Controls;

namespace IsoDesign
{
    /// <summary>
    /// Canvas position of an element on the drawing canvases, read and set as on the element itself.
    /// </summary>
    public static class UIElementExtensions
    {
        public static double GetLeft(this UIElement element) => Canvas.GetLeft(element);

        public static double GetTop(this UIElement element) => Canvas.GetTop(element);

        public static void SetLeft(this UIElement element, double value) => Canvas.SetLeft(element, value);

        public static void SetTop(this UIElement element, double value) => Canvas.SetTop(element, value);
    }
}
