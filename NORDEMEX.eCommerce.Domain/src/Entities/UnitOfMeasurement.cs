/*
 * Describes a unit of measurement by code and name and lists the records that use it: group
 * details, product details, basket and history lines, price details, and promotion results and
 * lines.
 */
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UnitOfMeasurement : Common.Domain.Entity
    {
        /// <summary>
        /// Only the group detail and product detail lists are created here; the other five lists
        /// stay null on a new instance until something assigns them.
        /// </summary>
        public UnitOfMeasurement()
        {
            this.UnitOfMeasurementGroupDetail = new List<UnitOfMeasurementGroupDetail>();
            ProductDetails = new List<ProductDetail>();
        }

        public virtual string Code
        {
            get;
            set;
        }
        public virtual string Name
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

        public virtual IList<UserOrderBasketLine> UserOrderBasketLines
        {
            get;
            set;
        }

        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails
        {
            get;
            set;
        }


        public virtual IList<PriceDetail> PriceDetails { get; set; }
        public virtual IList<PromotionResult> PromotionResults { get; set; }
        public virtual IList<PromotionLine> PromotionLines { get; set; }
    }
}
