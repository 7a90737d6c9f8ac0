/*
 * Links a file name and an optional media id to an optional customer and product detail, with a
 * timestamp; all three ids are nullable, so any of them may be unset.
 */
using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class CustomerMedia : Entity
    {
        public virtual Int32? CustomerId
        {
            get;
            set;
        }

        public virtual Int32? ProductDetailId
        {
            get;
            set;
        }

        public virtual String FileName
        {
            get;
            set;
        }

        public virtual Int32? MediaId
        {
            get;
            set;
        }

        public virtual DateTime DateTimeStamp
        {
            get;
            set;
        }
    }
}
