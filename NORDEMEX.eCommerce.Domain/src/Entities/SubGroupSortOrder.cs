/*
 * Gives a subgroup a numeric sort position within a group, keyed by GroupId and SubGroupId, with a
 * timestamp and navigation properties to both.
 */
using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class SubGroupSortOrder : Entity
    {
        public virtual int GroupId { get; set; }
        public virtual int SubGroupId { get; set; }
        public virtual int SortOrderNumber { get; set; }

        public virtual System.DateTime DateTimeStamp { get; set; }

        public virtual Group Group { get; set; }
        public virtual SubGroup SubGroup { get; set; }
    }

}
