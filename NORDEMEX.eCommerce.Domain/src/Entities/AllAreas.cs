/*
 * Holds a delivery area: a code and description, a timestamp, one delivery flag per weekday, and
 * the postcode groups and user addresses attached to it. The constructor starts both lists empty,
 * so a new area can be added to without a null check.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class AllAreas : Entity
    {
        public AllAreas()
        {
            PostCodeGroups = new List<AllPostCodeGroup>();
            UserAddresses = new List<UserAddress>();
        }

        public virtual string Code { get; set; }
        public virtual string Description { get; set; }
        public virtual System.DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Seven independent flags, Sunday to Saturday; nothing in this class requires at least one
        /// of them to be true.
        /// </summary>
        public virtual bool DeliverSunFlag { get; set; }
        public virtual bool DeliverMonFlag { get; set; }
        public virtual bool DeliverTueFlag { get; set; }
        public virtual bool DeliverWedFlag { get; set; }
        public virtual bool DeliverThurFlag { get; set; }
        public virtual bool DeliverFriFlag { get; set; }
        public virtual bool DeliverSatFlag { get; set; }
        public virtual IList<AllPostCodeGroup> PostCodeGroups { get; set; }
        public virtual IList<UserAddress> UserAddresses { get; set; }
    }
}
