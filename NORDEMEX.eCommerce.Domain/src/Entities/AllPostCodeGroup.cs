/*
 * Models a postcode group inside an area: its code and description, a maximum order weight, four
 * separate surcharge amounts and the postcode lines it covers.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;
    using NORDEMEX.eCommerce.Domain;

    public class AllPostCodeGroup : Entity
    {
        public AllPostCodeGroup()
        {
            PostCodeGroupLines = new List<PostCodeGroupLine>();
        }
        public virtual string Code { get; set; }
        public virtual string Description { get; set; }
        /// <summary>
        /// AreaId is a plain int beside the Area reference; nothing in this class keeps the two in
        /// step.
        /// </summary>
        public virtual int AreaId { get; set; }
        public virtual decimal MaximumOrderWeight { get; set; }
        public virtual System.DateTime DateTimeStamp { get; set; }
        public virtual decimal BillToSurcharge { get; set; }
        public virtual decimal ShipToSurcharge { get; set; }
        public virtual decimal AlternativeSurcharge { get; set; }
        public virtual decimal CollectionAddressSurcharge { get; set; }
        public virtual AllAreas Area { get; set; }
        public virtual IList<PostCodeGroupLine> PostCodeGroupLines { get; set; }
        /// <summary>
        /// Not assigned by the constructor, so on a new instance this list is null until set,
        /// unlike PostCodeGroupLines.
        /// </summary>
        public virtual IList<DeliverySurcharge> DeliverySurcharges { get; set; }
    }
}
