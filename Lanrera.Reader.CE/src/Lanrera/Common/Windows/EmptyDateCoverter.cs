using System;
using System.Windows.Data;

namespace Lanrera.Common.Windows
{
    /// <summary>
    /// Converter that parses 1/1/1753 12:00:00 AM as blank and visa-versa.
    /// </summary>
    public class EmptyDateCoverter:IValueConverter
    {
        /// <summary>
        /// Returns blank when the date is DateTime.MinValue, otherwise just return the date.
        /// </summary>
        /// <param name="value">The date to be parsed</param>
        /// <param name="targetType">The type we are converting to, in this case we are converting to string</param>
        /// <param name="parameter">no param is used</param>
        /// <param name="culture">neutral culture is assumed</param>
        /// <returns>string</returns>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //trim the milliseconds and seconds
            if(value is DateTime)
                if (((DateTime)value) == DateTime.MinValue || ((DateTime)value) == DateTime.MaxValue)
                    return "";
                else 
                    return ((DateTime)value).Month.ToString() + "/" + ((DateTime)value).Day.ToString() + "/" + ((DateTime)value).Year.ToString();

            // Null and any non-DateTime value pass through unchanged.
            return value;
        }

        /// <summary>
        /// Returns the minimum .NET datetime object when the specified object is blank.
        /// </summary>
        /// <param name="value">Date to be parsed</param>
        /// <param name="targetType">The type we are parsing to, in this case a DateTime object</param>
        /// <param name="parameter">no param is used</param>
        /// <param name="culture">neutral culture is assumed</param>
        /// <returns>DateTime</returns>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is DateTime)
                return (DateTime)value;

            // Only the exact empty string maps to DateTime.MinValue; whitespace does not. Convert
            // blanks both MinValue and MaxValue, so a MaxValue date that was shown blank comes
            // back as MinValue.
            if (value is string && ((string)value) == "")
                return DateTime.MinValue;

            // Non-empty text such as "3/4/2020" is returned as the string itself, not parsed into
            // a DateTime.
            return value;
        }
    }
}
