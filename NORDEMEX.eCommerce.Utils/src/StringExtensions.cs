/*
 * Reformats a date string from one exact format to another, e.g. "yyyyMMdd" to "dd/MM/yyyy".
 */
using System;
using System.Globalization;

namespace NORDEMEX.eCommerce.Utils
{
    public static class StringExtensions
    {
        public static String ConvertDateString(this String dateString, String fromDateFormat, String toDateFormat)
        {
            DateTime convertDateTime;
            var newValue = String.Empty;
            // Parsing is culture-invariant, and input that fails to parse returns an empty string.
            if (DateTime.TryParseExact(dateString, fromDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out convertDateTime))
            {
                // Output uses the current culture's separators and names.
                newValue = convertDateTime.ToString(toDateFormat);
            }

            return newValue;
        }
    }
}
