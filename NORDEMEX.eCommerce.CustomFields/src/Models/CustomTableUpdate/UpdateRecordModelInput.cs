/*
 * Submitted rows for one custom table named by TableName; Records starts as an empty list for
 * model binding to fill.
 */
using MIROZO.eCommerce.CustomFields.Entities;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate
{
    public class UpdateRecordModelInput
    {
        public UpdateRecordModelInput()
        {
            Records = new List<CustomTableRecord>();
        }

        public string TableName { get; set; }
        public List<CustomTableRecord> Records { get; set; }
    }
}
