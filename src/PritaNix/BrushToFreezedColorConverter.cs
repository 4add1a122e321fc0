/*
 * Binding converter that turns a SolidColorBrush into its Color, for binding a brush-typed source
 * to a Color-typed target.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;

namespace PritaNix
{
    //Converter um die freezed Eigenschaft der SolidColorBrush-Klasse anzuwenden
    [ValueConversion(typeof(Brush), typeof(Color))]
    public class BrushToFreezedColorConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            if (value is SolidColorBrush)
            {
                // The color is copied into a new brush, which is frozen before its Color is read,
                // so the source brush is left unchanged.
                SolidColorBrush brush = new SolidColorBrush(((SolidColorBrush)value).Color);
                brush.Freeze();
                return brush.Color;
            }

            // Any other brush type, or null, yields null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
