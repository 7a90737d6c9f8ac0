/*
 * Represents a carrier with a name, tracking URL, own-transport flag and despatch cut-off time,
 * plus its delivery charges and the assignment rules that refer to it.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class Carrier : Entity
    {
        /// <summary>
        /// Both lists start empty on a new carrier.
        /// </summary>
        public Carrier()
        {
            DeliveryCharges = new List<DeliveryCharges>();
            CarrierAssignmentRules = new List<CarrierAssignmentRule>();
        }
        public virtual String CarrierName { get; set; }
        public virtual String TrackingURL { get; set; }
        public Boolean IsCarrierOwnTransport { get; set; }
        public TimeSpan CutOffDespatchTime { get; set; }
        public virtual IList<DeliveryCharges> DeliveryCharges { get; set; }
        public virtual IList<CarrierAssignmentRule> CarrierAssignmentRules { get; set; }
    }
}
