/*
 * One line of a basket header, covering product, quantities, price and discount data, promotion
 * and configuration links, warehouse, price list and unit of measurement. WithQuantityUOM chooses
 * a unit for the line from the product's unit group. It fills QuantityUOM and UnitOfMeasurementId
 * and returns the same instance, so calls can be chained. GetQuantityAndUOM then formats the
 * line's unit code with that quantity. Both methods depend on ProductDetail and its unit
 * references being loaded.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Linq;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UserOrderBasketLine : Entity
    {
        #region Public Properties

        public int OrderId { get; set; }

        public int? OrderLineNo { get; set; }

        public int? OrderSubLineNo { get; set; }

        public int? ProductDetailId { get; set; }

        public string FinishedProductFlag { get; set; }

        public decimal? Quantity { get; set; }

        /// <summary>
        /// Copied from the Qty of the group detail row chosen by WithQuantityUOM; it is separate
        /// from Quantity.
        /// </summary>
        public decimal? QuantityUOM { get; set; }

        public decimal? Price { get; set; }

        public DateTime DateTimeStamp { get; set; }

        public string PromotionType { get; set; }

        public int? PromotionLineId { get; set; }

        public int? ParentOrderLineId { get; set; }

        public string PromotionPriceFlag { get; set; }

        public decimal PriceListPrice { get; set; }

        public decimal DiscountPerc { get; set; }

        public decimal DiscountAmnt { get; set; }

        public bool? IsAmendItem { get; set; }

        public int? AllocationQty { get; set; }

        public string BODocNumber { get; set; }

        public string Notes { get; set; }

        public int? ConfigurationHistoryId { get; set; }

        public virtual decimal? QtyToSupply { get; set; }

        public int? PriceListId { get; set; }

        public int? WareHouseId { get; set; }

        /// <summary>
        /// Plain int, so it is 0 until set; WithQuantityUOM may overwrite it.
        /// </summary>
        public int UnitOfMeasurementId { get; set; }
        #endregion

        #region Public Virtual Properties

        public virtual WareHouse WareHouse { get; set; }

        public virtual PriceList PriceList { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        public virtual PromotionLine PromotionLine { get; set; }

        public virtual UserOrderBasketHeader UserOrderBasketHeader { get; set; }

        public virtual ConfigurationHistory ConfigurationHistory { get; set; }

        public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }

        #endregion

        #region functions
        /// <summary>
        /// A positive argument is tried first, otherwise the product's own UnitOfMeasurementId. If
        /// the argument has no row in the product group's details, the product's own unit is tried.
        /// Example: product unit 5, group rows for unit 5 (Qty 1) and unit 7 (Qty 12). Argument 7
        /// sets QuantityUOM 12 and id 7; argument 0 or 9 sets QuantityUOM 1 and id 5. Otherwise the
        /// line is returned unchanged.
        /// </summary>
        public UserOrderBasketLine WithQuantityUOM(int unitOfMeasurementId)
        {
            if (unitOfMeasurementId <= 0 && ProductDetail != null)
                unitOfMeasurementId = ProductDetail.UnitOfMeasurementId;

            // With no positive id from either source there is nothing to look up, so the line
            // comes back untouched.
            if (unitOfMeasurementId <= 0)
                return this;
            // ProductDetail.UnitOfMeasurement must be loaded here even though only the group's
            // details are read.
            if (ProductDetail != null && ProductDetail.UnitOfMeasurement != null && ProductDetail.UnitOfMeasurementGroup != null && ProductDetail.UnitOfMeasurementGroup.UnitOfMeasurementGroupDetail != null && ProductDetail.UnitOfMeasurementGroup.UnitOfMeasurementGroupDetail.Any())
            {
                var unitOfMeasurementPreferred = ProductDetail.UnitOfMeasurementGroup.UnitOfMeasurementGroupDetail.Where(s => s.UnitOfMeasurementId == unitOfMeasurementId).FirstOrDefault();
                //Add a fallback;
                if(unitOfMeasurementPreferred == null)
                    unitOfMeasurementPreferred = ProductDetail.UnitOfMeasurementGroup.UnitOfMeasurementGroupDetail.Where(s => s.UnitOfMeasurementId == ProductDetail.UnitOfMeasurementId).FirstOrDefault();

                // Only the id and QuantityUOM change; the line's UnitOfMeasurement reference is
                // not touched here.
                if (unitOfMeasurementPreferred != null)
                {
                    this.QuantityUOM = unitOfMeasurementPreferred.Qty;
                    this.UnitOfMeasurementId = unitOfMeasurementPreferred.UnitOfMeasurementId;
                }
            }
            return this;
        }

        /// <summary>
        /// Returns the line's unit code with QuantityUOM to at most two decimals: code "CASE" with
        /// 6.50 gives "CASE (6.5)". A null or non-positive QuantityUOM, or a missing ProductDetail,
        /// product unit or line unit, gives an empty string. The code shown is taken from the
        /// line's own unit, not the product's.
        /// </summary>
        public string GetQuantityAndUOM()
        {
            string quantityUOM = "";
            if (ProductDetail != null && ProductDetail.UnitOfMeasurement != null && UnitOfMeasurement != null && QuantityUOM > decimal.Zero)
                quantityUOM = string.Format("{0} ({1})", UnitOfMeasurement.Code, string.Format("{0:0.##}", QuantityUOM));
            return quantityUOM;
        }
        #endregion
    }
}
