// Stand-in for the MailChimp.NET library's list types (no registry serves MailChimp.NET): only
// the members the project calls.
using System.Collections.Generic;

namespace MailChimp.Lists
{
    /// <summary>
    /// Merge field values of a list member, by merge tag.
    /// </summary>
    public class MergeVar : Dictionary<string, object>
    {
    }
}

namespace MailChimp.Helper
{
    /// <summary>
    /// Names a list member by email address.
    /// </summary>
    public class EmailParameter
    {
        public string Email { get; set; }
    }
}
