using System;
using System.Globalization;
using System.Windows.Data;

namespace Dispatch.Converters
{
    /// <summary>
    /// Joins a radio button to a value: checked when the value is the ConverterParameter, and
    /// checking it sets that value (an enum value by its name).
    /// </summary>
    public class CheckedValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            => value?.ToString() == (string)parameter;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => (bool)value ? (targetType.IsEnum ? Enum.Parse(targetType, (string)parameter) : parameter) : Binding.DoNothing;
    }
}
