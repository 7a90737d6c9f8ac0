/*
 * Describes a component group by code, description and type, with a timestamp; the empty
 * constructor does nothing beyond creating the object.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using NORDEMEX.Common.Domain;

    public class ComponentGroup : Entity
    {
        public ComponentGroup() { }

        public virtual string ABCGroup { get; set; }
        public virtual string ABCGroupDescription { get; set; }
        public virtual string ABCGroupType { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
    }
}
