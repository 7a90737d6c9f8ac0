/*
 * Describes one address of a user, holding both its address lines and its ship-to contact details,
 * optional links to a post code record, country, area and delivery service, and coordinates. It
 * also lists the basket and order history headers that use it as billing or delivery address, plus
 * reseller addresses. The constructor starts all five lists empty.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UserAddress : Entity
    {
        public UserAddress()
        {
            // Separate bill-to and deliver-to lists let one address be the billing address on some
            // orders and the delivery address on others.
            BillToUserOrderBasketHeaderDetails = new List<UserOrderBasketHeader>();
            DeliverToUserOrderBasketHeaderDetails = new List<UserOrderBasketHeader>();
            DeliverToUserOrderHistoryHeaderDetail = new List<UserOrderHistoryHeaderDetail>();
            BillToUserOrderHistoryHeaderDetail = new List<UserOrderHistoryHeaderDetail>();
            ResellerAddress = new List<ResellerAddress>();
        }

        public virtual int? UserId { get; set; }
        public virtual string DeliveryCode { get; set; }
        public virtual string UserAdd1 { get; set; }
        public virtual string UserAdd2 { get; set; }
        public virtual string UserAdd3 { get; set; }
        public virtual string UserTown { get; set; }
        public virtual string UserCounty { get; set; }
        /// <summary>
        /// UserPostCode holds the post code as text, while PostCodeId and PostCode point at a
        /// PostCodeDelDay record. Nothing here keeps the two in agreement.
        /// </summary>
        public virtual string UserPostCode { get; set; }
        public virtual int? PostCodeId { get; set; }
        public virtual int? CountryId { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string LocationId { get; set; }
        public virtual int? AreaCodeId { get; set; }
        public virtual int? DeliveryServiceId { get; set; }
        public virtual string DefaultShipTo { get; set; }
        public virtual decimal? Latitude { get; set; }
        public virtual decimal? Longitude { get; set; }

        public virtual string ShipToCompany { get; set; }
        public virtual string ShipToContact { get; set; }
        public virtual string ShipToTelephone { get; set; }
        public virtual bool? ShipToAddressActive { get; set; }
        public virtual string ShipToMobileNo { get; set; }
        public virtual string ShipToEmailAddress { get; set; }
        public virtual string ProofOfDeliveryNotifcationEmailAddress { get; set; }

        public virtual User User { get; set; }
        /// <summary>
        /// This reference is named PostCode but is a PostCodeDelDay, not a string; the text value
        /// is UserPostCode.
        /// </summary>
        public virtual PostCodeDelDay PostCode { get; set; }
        public virtual Country Country { get; set; }
        public virtual AllAreas Area { get; set; }
        public virtual AllService Service { get; set; }
        public virtual IList<UserOrderBasketHeader> BillToUserOrderBasketHeaderDetails { get; set; }
        public virtual IList<UserOrderBasketHeader> DeliverToUserOrderBasketHeaderDetails { get; set; }
        public virtual IList<UserOrderHistoryHeaderDetail> BillToUserOrderHistoryHeaderDetail { get; set; }
        public virtual IList<UserOrderHistoryHeaderDetail> DeliverToUserOrderHistoryHeaderDetail { get; set; }
        public virtual IList<ResellerAddress> ResellerAddress { get; set; }
    }
}
