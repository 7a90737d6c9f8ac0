/*
 * Describes one delivery charge row for a carrier, service and country, with starting thresholds
 * for order value, volume and weight and a separate charge for each kind of destination. The
 * constructor starts UserOrderBasketHeader as an empty list so callers can add to it at once,
 * while UserOrderHistoryHeaderDetail stays null until it is assigned.
 */
using System.Collections.Generic;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// DeliveryCharges entity
    /// </summary>
    public class DeliveryCharges : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        /// <summary>
        /// Initializes the Class
        /// </summary>
        public DeliveryCharges()
            : base()
        {
            UserOrderBasketHeader = new List<UserOrderBasketHeader>();
        }

        #endregion

        #region public properties

        public virtual int CarrierId { get; set; }

        public virtual int ServiceId { get; set; }

        public virtual int CountryId { get; set; }

        /// <summary>
        /// Nothing in this class compares FromValue, FromVolume or FromWeight with an order;
        /// choosing the matching row is left to the code that reads them.
        /// </summary>
        public virtual decimal FromValue { get; set; }

        public virtual decimal FromVolume { get; set; }

        /// <summary>
        /// VolumeUnit and WeightUnit are free strings beside the numbers, so a FromVolume or
        /// FromWeight only has meaning together with its unit.
        /// </summary>
        public virtual string VolumeUnit { get; set; }

        public virtual decimal FromWeight { get; set; }

        public virtual string WeightUnit { get; set; }

        public virtual decimal BillToDeliveryCharge { get; set; }

        public virtual decimal ShipToDeliveryCharge { get; set; }

        public virtual decimal AlternativeDeliveryCharge { get; set; }

        public virtual decimal CollectionAddressDeliveryCharge { get; set; }

        
        public virtual Carrier Carrier { get; set; }

        public virtual AllService Services { get; set; }

        public virtual Country Country { get; set; }

        public virtual IList<UserOrderBasketHeader> UserOrderBasketHeader { get; set; }

        /// <summary>
        /// Collection of all the UserOrderHistoryHeaderDetail
        /// </summary>
        public virtual IList<UserOrderHistoryHeaderDetail> UserOrderHistoryHeaderDetail { get; set; }

        #endregion
    }
}
