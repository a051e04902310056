using System;
using System.Globalization;
using Xamarin.Forms;

namespace ValsaVik.Pretension.Calculator.Converters
{
    /// <summary>
    /// Hands an emptied entry to its float? property as null. The binding's own conversion refuses
    /// an empty text and keeps the old number, so the view model would not see the field cleared.
    /// </summary>
    public class EmptyToNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return string.IsNullOrEmpty(value as string) ? null : value;
        }
    }
}
