/*
 * Holds the header of a placed order: the owning and entering users, billing and delivery
 * addresses, delivery details, status, goods, VAT and total values, and back-office document
 * fields. It also holds discount, voucher, store credit, charge and payment amounts, plus its
 * lines, data exchanges and store credits. The constructor starts the lines and store credits as
 * lists and the data exchanges as a HashSet, so none is null on a new instance.
 */
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class UserOrderHistoryHeaderDetail : Entity
    {
        public UserOrderHistoryHeaderDetail()
        {
            UserOrderHistoryLines = new List<UserOrderHistoryLineDetail>();
            // DataExchanges is a HashSet exposed as ICollection, so adding an item the set already
            // holds, as judged by DataExchange equality, leaves it unchanged. The two list
            // collections accept duplicates.
            DataExchanges = new HashSet<DataExchange>();
            StoreCredits = new List<StoreCredit>();
        }

        /// <summary>
        /// UserId and EnteredBy are separate ids with separate User references, so an order can
        /// belong to one user while being entered by another.
        /// </summary>
        public virtual int? UserId { get; set; }
        public virtual int? EnteredBy { get; set; }
        public virtual DateTime? OrderDate { get; set; }
        public virtual int? BillAddressId { get; set; }
        public virtual int? DeliveryAddressId { get; set; }
        public virtual string DeliveryInstructions { get; set; }
        public virtual string DeliveryContactName { get; set; }
        /// <summary>
        /// Status is held both as the OrderStatus string and as the nullable OrderStatusType enum,
        /// and the class does not derive one from the other.
        /// </summary>
        public virtual string OrderStatus { get; set; }
        public virtual string DeliveryName { get; set; }
        public virtual string DeliveryTelephoneNumber { get; set; }
        public virtual string OrderReference { get; set; }
        public virtual decimal? ShippingCharge { get; set; }
        public virtual int? ShippingMethod { get; set; }
        public virtual int? PaymentMethod { get; set; }
        public virtual DateTime? DeliveryDate { get; set; }
        /// <summary>
        /// GoodsValue, VatValue and TotalValue are stored independently. No code here checks that
        /// the total equals goods plus VAT.
        /// </summary>
        public virtual decimal? GoodsValue { get; set; }
        public virtual decimal? VatValue { get; set; }
        public virtual decimal? TotalValue { get; set; }
        public virtual string TransferFlag { get; set; }
        public virtual OrderType? OrderType { get; set; }
        public virtual OrderStatusType? OrderStatusType { get; set; }
        public virtual int SeriesId { get; set; }
        public virtual string BODocumentId { get; set; }
        public virtual string BODocNumber { get; set; }
        public virtual string BOCustomerLedger { get; set; }
        public virtual string BOCustomerAccountCode { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual bool CanEdit { get; set; }
        public virtual int? DeliveryChargeId { get; set; }
        public virtual decimal? DeliveryCharge { get; set; }
        public virtual decimal? TotalWeight { get; set; }
        public virtual decimal? TotalVolume { get; set; }
        public virtual string FreeShipping { get; set; }
        public virtual int? VoucherId { get; set; }
        /// <summary>
        /// Unlike most amounts here, the discount amount and percentage and the charge amounts are
        /// non-nullable, so they are zero on a new instance.
        /// </summary>
        public virtual decimal DiscountAmnt { get; set; }
        public virtual decimal DiscountPerc { get; set; }
        public virtual string PaymentResponse { get; set; }
        public virtual string RefundResponse { get; set; }
        public virtual string DiscountText { get; set; }
        public virtual decimal? DiscountVatRate { get; set; }
        public virtual decimal? StoreCreditAmount { get; set; }
        public virtual decimal ChargeGoodsAmount { get; set; }
        public virtual decimal ChargeVatAmount { get; set; }
        public virtual string ChargeTaxCode { get; set; }
        public virtual decimal? PaymentGoods { get; set; }
        public virtual decimal? PaymentVat { get; set; }
        public virtual decimal? PaymentValue { get; set; }

        public virtual User User { get; set; }
        public virtual User EnteredByUser { get; set; }
        public virtual DeliveryCharges DeliveryCharges { get; set; }
        public virtual PromotionVoucher PromotionVoucher { get; set; }
        public virtual OrderSeries OrderSeries { get; set; }
        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLines { get; set; }
        public virtual ICollection<DataExchange> DataExchanges { get; set; }
        public virtual IList<StoreCredit> StoreCredits { get; set; }
        public virtual AllPaymentMethod AllPaymentMethod { get; set; }
        public virtual UserAddress BillingAddress { get; set; }
        public virtual UserAddress DeliveryAddress { get; set; }
    }
}
