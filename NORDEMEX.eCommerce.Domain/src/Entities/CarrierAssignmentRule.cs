/*
 * Describes one carrier assignment rule: include and exclude lists for countries and postcode
 * groups, a weight range and available services, held as strings and decimals.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using NORDEMEX.Common.Domain;

    public class CarrierAssignmentRule : Entity
    {
        /// <summary>
        /// CriteriaSearchOrderNo gives the rules an order; nothing here enforces that the numbers
        /// are unique.
        /// </summary>
        public virtual Int32 CriteriaSearchOrderNo { get; set; }
        public virtual String IncludeCountries { get; set; }
        public virtual String ExcludeCountries { get; set; }
        public virtual String Description { get; set; }
        public virtual String IncludePostCodeGroups { get; set; }
        public virtual String ExcludePostCodeGroups { get; set; }
        public virtual Decimal FromWeight { get; set; }
        public virtual Decimal ToWeight { get; set; }
        public virtual Int32 CarrierId { get; set; }
        public virtual String AvailableServices { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }

        public virtual Carrier Carrier { get; set; }
    }
}
