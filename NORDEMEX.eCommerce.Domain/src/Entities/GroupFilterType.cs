/*
 * Links one group to one filter type, holding both foreign ids and both references plus three
 * display settings that are stored as strings rather than booleans.
 */
using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class GroupFilterType : Entity
    {
        public virtual int FilterTypeId { get; set; }
        public virtual int GroupId { get; set; }        
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string IncludeInProductDetail { get; set; }
        public virtual string Visibility { get; set; }
        public virtual string ShowAsTechnicalInfo { get; set; }
        public virtual Group Group { get; set; }
        public virtual FilterType FilterType { get; set; }
    }
}
