/*
 * Maps a unit label to a mask with one more decimal than UnitToMaskConverter for m and cm: three
 * decimals in metres, one in centimetres and whole millimetres. Unknown unit strings throw, true
 * yields the converter parameter and anything else yields Binding.DoNothing.
 */
using System;
using System.Windows.Data;

namespace IsoDesign.Converters
{
    public class UnitToMaskOneDigitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is string)
            {
                string temp = value.ToString();
                switch (temp)
                {
                    case "m":
                        return "#0.000;";
                    case "cm":
                        return "###0.0;";
                    case "mm":
                        return "####0;";
                    default:
                        throw new IndexOutOfRangeException();
                }
            }
            else if (true.Equals(value))
            {
                return parameter;
            }
            // This is reached for null, false or any non-string object, because true.Equals
            // matches only a boxed true.
            return Binding.DoNothing;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new ArgumentOutOfRangeException();
        }
    }
}
