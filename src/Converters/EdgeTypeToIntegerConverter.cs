using System;
using System.Windows.Data;
using System.Globalization;

namespace IsoDesign.Converters
{
    /// <summary>
    /// Maps an element's edge type to the index of its radio button in the element properties
    /// (gelenkig, eingespannt, filler, freierRand, bruestung: the enum's order) and back.
    /// </summary>
    public class EdgeTypeToIntegerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)(EdgeType)value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // No selection (-1) leaves the edge type as it is.
            int index = (int)value;
            if (index < 0)
                return Binding.DoNothing;
            return (EdgeType)index;
        }
    }
}
