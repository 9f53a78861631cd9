/*
 * Maps a unit label to a numeric mask like UnitToMaskConverter, but with no trailing semicolon and
 * one fewer placeholder for cm and mm: m gives "#0.00", cm "##0" and mm "###0". True returns the
 * converter parameter, and other values return Binding.DoNothing.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace IsoDesign.Converters
{
    public class UnitToMaskConverterVersatz : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string)
            {
                string temp = value.ToString();
                switch (temp)
                {
                    case "m":
                        return "#0.00";
                    case "cm":
                        return "##0";
                    case "mm":
                        return "###0";
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
            else if (true.Equals(value))
            {
                return parameter;
            }
            // Both null and false land here, so the binding target keeps its current value.
            return Binding.DoNothing;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return new ArgumentOutOfRangeException();
        }
    }
}
