/*
 * Defines a delivery service: which weekdays it delivers on, its lead time and daily cut-off,
 * free-delivery settings, calculation type, customer options and back-office and carrier codes.
 * Delivery charges, user addresses and product services link to it through lists that the
 * constructor starts empty.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class AllService : Entity
    {
        public AllService()
        {
            DeliveryCharges = new List<DeliveryCharges>();
            UserAddresses = new List<UserAddress>();
            ProductServices = new List<ProductService>();
        }

        public virtual string ServiceCode { get; set; }
        public virtual string Description { get; set; }
        public virtual string OutofStock { get; set; }
        public virtual bool DeliverSunFlag { get; set; }
        public virtual bool DeliverMonFlag { get; set; }
        public virtual bool DeliverTueFlag { get; set; }
        public virtual bool DeliverWedFlag { get; set; }
        public virtual bool DeliverThurFlag { get; set; }
        public virtual bool DeliverFriFlag { get; set; }
        public virtual bool DeliverSatFlag { get; set; }
        public virtual int LeadTime { get; set; }
        /// <summary>
        /// A TimeSpan holds a time of day or a duration rather than a date; a cut-off of 17:30 is
        /// stored as 17 hours 30 minutes.
        /// </summary>
        public virtual System.TimeSpan CutOffTime { get; set; }
        public virtual bool AllowFreeDelivery { get; set; }
        /// <summary>
        /// Stored whatever AllowFreeDelivery says; this class does not tie the value to the flag.
        /// </summary>
        public virtual decimal FreeDeliveryQualifyingValue { get; set; }
        public virtual int CalculationType { get; set; }
        public virtual bool CustomerSpecific { get; set; }
        public virtual bool CustomerOverride { get; set; }
        public virtual string ServiceBOId { get; set; }
        public virtual string CarrierServiceCode { get; set; }
        /// <summary>
        /// Nullable, so these two can be left unset, a third state besides true and false.
        /// </summary>
        public virtual bool? ShipAnyProduct { get; set; }
        public virtual bool? CanShipSetting { get; set; }

        public virtual IList<DeliveryCharges> DeliveryCharges { get; set; }
        public virtual IList<UserAddress> UserAddresses { get; set; }
        public virtual IList<ProductService> ProductServices { get; set; }
        /// <summary>
        /// Left out of the constructor, so it stays null on a new instance until assigned.
        /// </summary>
        public virtual IList<DeliverySurcharge> DeliverySurcharges { get; set; }
    }
}
