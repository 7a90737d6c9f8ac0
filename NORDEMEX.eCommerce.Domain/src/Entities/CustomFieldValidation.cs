/*
 * Ties an optional EntityId and an EntityType string to a CoreTableName, with a timestamp; because
 * EntityId is nullable, a row need not point at one entity.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class CustomFieldValidation : Common.Domain.Entity
    {
        public virtual Int32? EntityId
        {
            get;
            set;
        }

        public virtual String EntityType
        {
            get;
            set;
        }

        public virtual String CoreTableName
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
