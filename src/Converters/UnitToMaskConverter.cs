/*
 * Turns a unit label into a numeric mask for a WPF binding: m gives two decimals, and cm and mm
 * give whole numbers, each ending in a section separator. A boolean true passes the converter
 * parameter through instead, and anything else leaves the target unchanged.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace IsoDesign.Converters
{
    public class UnitToMaskConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                string temp = value.ToString();
                switch (temp)
                {
                    case "m":
                        return "#0.00;";
                    case "cm":
                        return "###0;";
                    case "mm":
                        return "####0;";
                    // Any other string, including differently cased text such as "M", throws
                    // IndexOutOfRangeException, because the string switch is case-sensitive.
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
            else if (true.Equals(value))
            {
                return parameter;
            }
            return Binding.DoNothing;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new ArgumentOutOfRangeException();
        }
    }
}
