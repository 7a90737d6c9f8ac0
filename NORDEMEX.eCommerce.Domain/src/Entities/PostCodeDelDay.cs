/*
 * Describes a post code and its area code, with one string flag per weekday for delivery and a
 * congestion charge flag, and lists the user addresses that use it. The constructor starts that
 * list empty.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class PostCodeDelDay : Entity
    {
        public PostCodeDelDay()
        {
            UserAddresses = new List<UserAddress>();
        }

        public virtual string PostCode { get; set; }
        public virtual string AreaCode { get; set; }
        /// <summary>
        /// The seven day flags are separate strings, so checking a given date means mapping its day
        /// of week to the matching property.
        /// </summary>
        public virtual string DeliverSunFlag { get; set; }
        public virtual string DeliverMonFlag { get; set; }
        public virtual string DeliverTuesFlag { get; set; }
        public virtual string DeliverWedFlag { get; set; }
        public virtual string DeliverThurFlag { get; set; }
        public virtual string DeliverFriFlag { get; set; }
        public virtual string DeliverSatFlag { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string ApplyCongestionCharge { get; set; }
        public virtual IList<UserAddress> UserAddresses { get; set; }
    }
}
