/*
 * Gives a brand and group pair a SortOrderNumber and a timestamp, keeping both the raw BrandId and
 * GroupId and the Brand and Group references.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class BrandGroupSortOrder : Common.Domain.Entity
    {
        public virtual int BrandId
        {
            get;
            set;
        }

        public virtual int GroupId
        {
            get;
            set;
        }

        public virtual int SortOrderNumber
        {
            get;
            set;
        }

        public virtual DateTime DateTimeStamp
        {
            get;
            set;
        }
        public virtual Group Group
        {
            get;
            set;
        }

        public virtual Brand Brand
        {
            get;
            set;
        }
    }
}
