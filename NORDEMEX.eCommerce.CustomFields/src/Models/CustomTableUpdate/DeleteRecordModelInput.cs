/*
 * Names a table and the integer ids of its rows to delete; the list starts empty.
 */
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate
{
    public class DeleteRecordModelInput
    {
        public DeleteRecordModelInput()
        {
            DeleteIds = new List<int>();
        }

        public string TableName { get; set; }
        public List<int> DeleteIds { get; set; }
    }
}
