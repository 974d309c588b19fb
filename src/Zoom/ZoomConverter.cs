/*
 * Converts zoom factors to percent text for binding and back again, and holds the allowed zoom
 * range of 0.1 to 16.0, which is 10% to 1600%.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace ImageVisualizer.Zoom
{
    class ZoomConverter : IValueConverter
    {
        static readonly int PercentDenominator = 100;
        static readonly double ZoomMinimumValue = 0.1;
        static readonly double ZoomMaximumValue = 16.0;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Rounded to a whole percent, so 1.257 becomes "126%".
            var zoomValue = (double)value;
            return string.Format("{0:0}%", zoomValue * PercentDenominator);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var strValue = value as string;

            // Only trailing % signs are removed before parsing, so "150%" gives 1.5.
            strValue = strValue.TrimEnd('%');
            var numeric = double.Parse(strValue);

            return numeric / PercentDenominator;
        }

        public static bool IsZoomValueValid(double value)
        {
            // Both bounds are inclusive.
            return (ZoomMinimumValue <= value && value <= ZoomMaximumValue);
        }
    }
}
