/*
 * Holds one custom table row as an ordered list of string values, starting empty.
 */
using System.Collections.Generic;

namespace MIROZO.eCommerce.CustomFields.Entities
{
    public class CustomTableRecord
    {
        public CustomTableRecord()
        {
            Values = new List<string>();
        }

        public List<string> Values { get; set; }
    }
}
