/*
 * Holds the header of a bill of materials, keyed by code and account strings, with reference,
 * drawing and version details, and owns the builds and components listed under it. Both lists
 * start empty on a new header.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class BomHeader : Entity
    {
        public BomHeader()
        {
            BomBuilds = new List<BomBuild>();
            BomComponents = new List<BomComponent>();
        }

        public virtual string ASLCode { get; set; }
        public virtual string ALAAccount { get; set; }
        public virtual string ABHReference { get; set; }
        /// <summary>
        /// The dates here are nullable, so a header can exist without a creation, version or stamp
        /// date.
        /// </summary>
        public virtual DateTime? ABHDateCreated { get; set; }
        public virtual string ABHDrawingRef { get; set; }
        public virtual string ABHVersionNumber { get; set; }
        public virtual DateTime? ABHVersionDate { get; set; }
        public virtual string ABHAssignSales { get; set; }
        public virtual string ABHAssignCosts { get; set; }
        public virtual string ABHAllowAdditions { get; set; }
        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual IList<BomBuild> BomBuilds { get; set; }
        public virtual IList<BomComponent> BomComponents { get; set; }
    }
}
