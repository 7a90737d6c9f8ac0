/*
 * View model bundling a custom table, its pager and the update input used to show its records.
 */
using NORDEMEX.eCommerce.CustomFields.Entities;

namespace NORDEMEX.eCommerce.CustomFields.Models.CustomTableUpdate
{

    public class DisplayRecord
    {
        public CustomTable CustomTable { get; set; }
        public RecordPager RecordPager { get; set; }
        public UpdateRecordModelInput UpdateRecordModelInput { get; set; }
    }
}
