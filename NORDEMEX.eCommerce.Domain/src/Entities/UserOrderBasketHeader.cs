/*
 * Header of a shopping basket or order. It holds the owning user and the user who entered it, bill
 * and delivery addresses, delivery details, status, shipping and payment choices, voucher and
 * discount data, back-office document references, and goods, VAT and total amounts. Lines and
 * abandon email history hang off it as collections, each starting as an empty HashSet. Several
 * references appear twice, as a nullable id and a virtual navigation property, for example
 * BillAddressId and BillAddress. Nothing in this class keeps such a pair in step when one side is
 * set.
 */
using System.Collections.Generic;
using NORDEMEX.Common.Domain;
using System;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    
    public class UserOrderBasketHeader : Entity
    {
       
        #region Constructors
        /// <summary>
        /// HashSet gives the lines no positional order, so code reading UserOrderBasketLines must
        /// sort by a field such as OrderLineNo instead of relying on insertion order. Whether two
        /// lines count as duplicates depends on the element type's equality.
        /// </summary>
        public UserOrderBasketHeader()
        {
            UserOrderBasketLines = new HashSet<UserOrderBasketLine>();
            AbandonEmailHistorys = new HashSet<AbandonEmailHistory>();
        }
        #endregion
        #region Public Virtual Properties
        public virtual User User { get; set; }
        public virtual User EnteredByUser { get; set; }

        public virtual UserAddress BillAddress { get; set; }
        public virtual UserAddress DeliveryAddress { get; set; }
        public virtual DeliveryCharges DeliveryCharges { get; set; }

        public virtual PromotionVoucher PromotionVoucher { get; set; }
        public virtual OrderSeries OrderSeries { get; set; }

        public virtual ICollection<UserOrderBasketLine> UserOrderBasketLines { get; set; }

        public virtual ICollection<AbandonEmailHistory> AbandonEmailHistorys { get; set; }
        #endregion

        #region Public Properties
        public int? UserId { get; set; }

        public int? EnteredBy { get; set; }

        public DateTime? OrderDate { get; set; }

        public int? BillAddressId { get; set; }

        public int? DeliveryAddressId { get; set; }

        public string DeliveryInstructions { get; set; }

        public string DeliveryContactName { get; set; }

        public string DeliveryName { get; set; }

        public string OrderStatus { get; set; }

        public string DeliveryTelephoneNumber { get; set; }

        public string OrderReference { get; set; }

        public decimal? ShippingCharge { get; set; }

        public int? ShippingMethod { get; set; }

        public int? PaymentMethod { get; set; }

        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// GoodsValue, VatValue and TotalValue are stored values; the header does not compute them
        /// from its lines.
        /// </summary>
        public decimal? GoodsValue { get; set; }

        public decimal? VatValue { get; set; }

        public decimal? TotalValue { get; set; }

        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue until assigned, while OrderDate and
        /// DeliveryDate stay null.
        /// </summary>
        public DateTime DateTimeStamp { get; set; }

        public bool CanEdit { get; set; }

        public int? DeliveryChargeId { get; set; }

        public decimal? DeliveryCharge { get; set; }

        public decimal? TotalWeight { get; set; }

        public decimal? TotalVolume { get; set; }

        public string FreeShipping { get; set; }

        public int? VoucherId { get; set; }
        /// <summary>
        /// Discount amount and percentage are non-nullable and start at 0 rather than null; nothing
        /// here keeps them consistent with each other or with DiscountText.
        /// </summary>
        public decimal DiscountAmnt { get; set; }
        public decimal DiscountPerc { get; set; }

        public string DiscountText { get; set; }
        public decimal? DiscountVatRate { get; set; }
        public string BODocumentId { get; set; }
        /// <summary>
        /// A nullable enum, so an unset header holds null rather than the enum's zero value.
        /// </summary>
        public OrderType? OrderType { get; set; }

        /// <summary>
        /// SeriesId is a plain int and is 0 until assigned, while the OrderSeries reference can
        /// still be null.
        /// </summary>
        public int SeriesId { get; set; }

        public string BODocNumber { get; set; }

        /// <summary>
        /// Charge amounts are non-nullable and default to 0, whereas the payment amounts below are
        /// nullable and default to null.
        /// </summary>
        public decimal ChargeGoodsAmount { get; set; }
        public decimal ChargeVatAmount { get; set; }
        public string ChargeTaxCode { get; set; }
        public decimal? PaymentGoods { get; set; }
        public decimal? PaymentVat { get; set; }
        public decimal? PaymentValue { get; set; }
        #endregion

    }
}
