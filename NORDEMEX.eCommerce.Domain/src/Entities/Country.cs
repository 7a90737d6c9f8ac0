/*
 * Describes a country with its ISO codes, tax and VAT settings, extra delivery days, maximum order
 * weight and address surcharges, together with the addresses, users, warehouses, control records,
 * communications and delivery charges that refer to it. The constructor gives every collection an
 * empty list, so code working on a freshly built instance can iterate or add without a null check.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class Country : Entity
    {
        /// <summary>
        /// The lists are only set here, and each setter is public, so a caller can still replace
        /// one with null later.
        /// </summary>
        public Country()
        {
            UserAddresses = new List<UserAddress>();
            Users = new List<User>();
            WareHouses = new List<WareHouse>();
            EcommerceControls = new List<ECommerceControl>();
            Communications = new List<Communication>();
            DeliveryCharges = new List<DeliveryCharges>();
        }

        public virtual string CountryName { get; set; }
        public virtual string ISOCountryCode3 { get; set; }
        public virtual string ISOCountryCode2 { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }

        public virtual string TaxType { get; set; }
        public virtual bool VatRegistrationNumberInUse { get; set; }
        public virtual bool ApplyVatToRetailCustomers { get; set; }
        public virtual int ExtraNoOfDaysRequiredForDelivery { get; set; }
        public virtual decimal MaximumOrderWeight { get; set; }
        public virtual bool AddressValidation { get; set; }
        /// <summary>
        /// Four separate surcharge amounts are kept, one per address role. Nothing in this class
        /// combines them or applies them to an order.
        /// </summary>
        public virtual decimal BillToSurcharge { get; set; }
        public virtual decimal ShipToSurcharge { get; set; }
        public virtual decimal AlternativeSurcharge { get; set; }
        public virtual decimal CollectionAddressSurcharge { get; set; }

        public virtual IList<UserAddress> UserAddresses { get; set; }
        public virtual IList<User> Users { get; set; }
        public virtual IList<WareHouse> WareHouses { get; set; }
        public virtual IList<ECommerceControl> EcommerceControls { get; set; }
        public virtual IList<Communication> Communications { get; set; }
        public virtual IList<DeliveryCharges> DeliveryCharges { get; set; }
    }
}
