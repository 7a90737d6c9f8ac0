/*
 * Names five error page kinds, numbered 1 to 5. FileNotFound and PageNotFound are separate values
 * despite their similar text, and 0 names no member.
 */
using System.ComponentModel;

namespace NORDEMEX.eCommerce.Domain.Enums
{
    public enum CustomErrorPages
    {
        [Description("File Not Found")]
        FileNotFound = 1,

        [Description("Internal Server")]
        InternalServer = 2,

        [Description("Unhandled")]
        Unhandled = 3,

        [Description("Not Authorised")]
        NotAuthorised = 4,

        [Description("Page Not Found")]
        PageNotFound = 5
    }
}
