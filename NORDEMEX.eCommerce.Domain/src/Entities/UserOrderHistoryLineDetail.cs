/*
 * Holds one line of a placed order: its position in the order, product, quantities, price and
 * discount, and back-office document references. It also links to a promotion, configuration,
 * price list, warehouse and unit of measurement. GetQuantityAndUOM is its only behaviour and
 * formats the unit code with the unit quantity for display.
 */
using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UserOrderHistoryLineDetail : Entity
    {
        public virtual int OrderId { get; set; }
        public virtual int? OrderLineNo { get; set; }
        public virtual int? OrderSubLineNo { get; set; }
        public virtual int? ProductDetailId { get; set; }
        public virtual string FinishedProductFlag { get; set; }
        public virtual decimal? Quantity { get; set; }
        /// <summary>
        /// QuantityUOM and UnitOfMeasurementId are not virtual, unlike the neighbouring properties,
        /// so a subclass cannot override them.
        /// </summary>
        public decimal? QuantityUOM { get; set; }
        public virtual decimal? Price { get; set; }
        public virtual string BOProductCode { get; set; }
        public virtual string BODocIdentity { get; set; }
        public virtual string BODocNumber { get; set; }
        public virtual int? BODocLine { get; set; }
        public virtual int? BODocSubLine { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual string PromotionType { get; set; }
        public virtual int? PromotionLineId { get; set; }
        public virtual int? ParentOrderLineId { get; set; }
        public virtual string PromotionPriceFlag { get; set; }
        public virtual decimal PriceListPrice { get; set; }
        public virtual decimal DiscountPerc { get; set; }
        public virtual decimal DiscountAmnt { get; set; }
        public virtual string Notes { get; set; }
        public virtual int? ConfigurationHistoryId { get; set; }
        public virtual decimal? QtyToSupply { get; set; }
        public virtual int? PriceListId { get; set; }
        public virtual int? WareHouseId { get; set; }
        public int UnitOfMeasurementId { get; set; }

        public virtual WareHouse WareHouse { get; set; }
        public virtual PriceList PriceList { get; set; }
        public virtual UserOrderHistoryHeaderDetail UserOrderHistoryHeaderDetail { get; set; }
        public virtual ProductDetail ProductDetail { get; set; }
        public virtual PromotionLine PromotionLine { get; set; }
        public virtual ConfigurationHistory ConfigurationHistory { get; set; }
        public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }

        /// <summary>
        /// Returns an empty string unless a unit is set and QuantityUOM is above zero; a null
        /// QuantityUOM does not compare as greater than zero. The quantity is shown with at most
        /// two decimals and no trailing zeros: with unit code BOX, 2.500 gives BOX (2.5), 3.456
        /// gives BOX (3.46) and 4.00 gives BOX (4). Quantity itself is not used.
        /// </summary>
        public string GetQuantityAndUOM()
        {
            var QuantityAndUOM = "";
            if(this.UnitOfMeasurement != null && this.QuantityUOM > 0)
                QuantityAndUOM = string.Format("{0} ({1})", this.UnitOfMeasurement.Code, string.Format("{0:0.##}", QuantityUOM));

            return QuantityAndUOM;
        }
    }
}
