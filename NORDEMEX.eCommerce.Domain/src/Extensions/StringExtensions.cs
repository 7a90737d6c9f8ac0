using System;
using System.Linq;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public static class StringExtensions
    {
        /// <summary>
        /// Splits on the separator and trims each part, dropping empty parts: "TX | 98765" gives
        /// "TX" and "98765". A null value gives no parts.
        /// </summary>
        public static string[] SplitAndTrim(this string value, char separator)
        {
            if (value == null)
                return new string[0];
            return value.Split(separator).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        /// <summary>
        /// Removes the characters XML would have to encode (&amp; &lt; &gt; " '), so the text
        /// can go into an XML message as it is.
        /// </summary>
        public static string StripXMLEncodingChars(this string value)
        {
            if (value == null)
                return null;
            return new string(value.Where(c => c != '&' && c != '<' && c != '>' && c != '"' && c != '\'').ToArray());
        }

        /// <summary>
        /// Cuts the text into consecutive parts of the given lengths: "20240315" by 4, 2, 2 gives
        /// "2024", "03" and "15". Text too short for the lengths throws when the part is reached.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> SplitBy(this string value, params int[] lengths)
        {
            int start = 0;
            foreach (int length in lengths)
            {
                yield return value.Substring(start, length);
                start += length;
            }
        }
    }
}
