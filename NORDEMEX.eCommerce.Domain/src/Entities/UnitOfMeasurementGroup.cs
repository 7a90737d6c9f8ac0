/*
 * Names a group of units with a description; UnitOfMeasurementGroupDetail holds its member units
 * and ProductDetails holds the products using the group.
 */
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UnitOfMeasurementGroup : Common.Domain.Entity
    {
        /// <summary>
        /// Both lists start empty, so neither is null on a new instance.
        /// </summary>
        public UnitOfMeasurementGroup()
        {
            this.UnitOfMeasurementGroupDetail = new List<UnitOfMeasurementGroupDetail>();
            ProductDetails = new List<ProductDetail>();
        }

        public virtual string Name
        {
            get;
            set;
        }
        public virtual string Description
        {
            get;
            set;
        }


        public virtual IList<UnitOfMeasurementGroupDetail> UnitOfMeasurementGroupDetail
        {
            get;
            set;
        }

        public virtual IList<ProductDetail> ProductDetails
        {
            get;
            set;
        }
    }
}
