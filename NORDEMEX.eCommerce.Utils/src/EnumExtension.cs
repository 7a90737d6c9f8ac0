/*
 * Returns an enum value's DescriptionAttribute text, or its name when the member has none.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace NORDEMEX.eCommerce.Utils
{
    public static class EnumExtension
    {
        public static string GetDescription(this Enum @enum)
        {
            var type = @enum.GetType();
            // Combined flags or undefined numbers format as "A, B" or digits, match no member and
            // so return ToString.
            var memInfo = type.GetMember(@enum.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                    return ((DescriptionAttribute)attrs[0]).Description;
            }

            return @enum.ToString();
        }


    }
}
