using log4net;
using Microsoft.Security.Application;
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace NORDEMEX.eCommerce.Domain.Extensions
{
    /// <summary>
    /// This class contains all the necessary extensions in the domain layer
    /// </summary>
    public static class UtilityExtensions
    {
        /// <summary>
        /// Converts the date to minimum value to future date
        /// </summary>
        /// <param name="deliveryDate"></param>
        /// <returns></returns>
        public static DateTime GetDeliveryDate(this DateTime deliveryDate)
        {
            // Any date already in the past becomes this moment plus one day, keeping the time of
            // day; future dates pass through unchanged.
            if (deliveryDate < DateTime.Now)
            {
                deliveryDate = DateTime.Now.AddDays(1);
            }

            return deliveryDate;
        }

        /// <summary>
        /// Get safe value for the expected type or the default value for the expected type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <returns></returns>
        public static T GetValueOrDefault<T>(this object value)
        {
            // DBNull gives default(T); any other value must already be exactly T, or the cast
            // throws.
            return value == DBNull.Value ? default(T) : (T)value;
        }
        public static T GetValueOrDefault<T>(this object value, object defaultValue=null)
        {
            // A value whose text is empty is replaced by defaultValue when one is given; a null
            // value throws on ToString.
            if (string.IsNullOrEmpty(value.ToString()) && defaultValue != null)
            {
                value = defaultValue;
            }

            return value == DBNull.Value ? default(T) : (T)value;
        }

        /// <summary>
        /// Convert string null to empty
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string StringNullToEmpty(this string value)
        {
            // Null becomes an empty string; any other value is trimmed.
            value = value != null ? value.Trim() : "";

            return value;
        }

        /// <summary>
        /// Trim content by length
        /// </summary>
        /// <param name="content"></param>
        /// <param name="trimLength"></param>
        /// <returns></returns>
        public static string TrimContent(this string content, int trimLength = 0)
        {
            if (string.IsNullOrEmpty(content))
            {
                return content = "";
            }

            content = content.Trim();
            // A zero length means no limit; for example "  abcdef " with length 3 gives "abc".
            if (trimLength != 0 && content.Length > trimLength)
            {
                content = content.Substring(0, trimLength);
            }
            
            return content;
        }


        /// <summary>
        /// Convert string null to Integer
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int StringNullToInt(this string value)
        {
            var convertedValueToInt = new int();
            // Null or unparsable text leaves 0.
            int.TryParse(value, out convertedValueToInt);
            
            return convertedValueToInt;
        }


        /// <summary>
        /// Convert string null to decimal
        /// </summary>
        /// <param name="value"></param>
        /// <param name="precision"></param>
        /// <param name="checkScale"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static decimal StringNullToDecimal(this string value, int precision, bool checkScale = false, int scale = 2)
        {
            if(string.IsNullOrEmpty(value))
            {
                value = "0";
            }

            value = value.Trim();
            // Cuts the text to precision characters before parsing, so "123.456" with precision 5
            // parses as 123.4.
            if (precision != 0 && value.Length > precision)
            {
                value = value.Substring(0, precision);
            }

            decimal convertedValueToDecimal;
            // Unparsable text yields 0.
            decimal.TryParse(value, out convertedValueToDecimal);

            if (checkScale)
            {
                var decimalString = "";
                for (var i = 0; i < scale; i++)
                {
                    decimalString += "0";
                }

                // Rounds through a format string, so scale 2 turns 1.005 into "1.01" and back to
                // 1.01; parsing uses the current culture.
                convertedValueToDecimal = Convert.ToDecimal(string.Format("{0:0." + decimalString + "}", convertedValueToDecimal));
                
            }
            
            return convertedValueToDecimal;
        }

        /// <summary>
        /// Get Safe Html
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetSafeHtmlFragment(this string value)
        {
            // Strips scripts and unsafe markup with the AntiXSS sanitizer.
            return Sanitizer.GetSafeHtmlFragment(value);
        }

        /// <summary>
        /// Replace special characters with space
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ReplaceSpecialCharsWithSpace(this string value)
        {
            // As the database function of the same name: the text is trimmed, runs of spaces
            // become one, then every character but a-z, A-Z, 0-9 and space becomes a space.
            return value == null ? null : Regex.Replace(RemoveDoubleSpaces(value), "[^a-zA-Z0-9 ]", " ");
        }

        /// <summary>
        /// Remove special characters
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ReplaceSpecialChars(this string value)
        {
            // As above, but the special characters are removed, so "INV-0000" gives "INV0000".
            return value == null ? null : Regex.Replace(RemoveDoubleSpaces(value), "[^a-zA-Z0-9 ]", "");
        }

        private static string RemoveDoubleSpaces(string value)
        {
            return Regex.Replace(value.Trim().Replace("\r\n", " "), " {2,}", " ");
        }
    }
}
