/*
 * Models price lists, the per-product detail rows inside them and the quantity breaks under each
 * row, plus pointers that tie a list to a product, a customer or an agreement. The chain runs from
 * PriceList to PriceDetails to PriceBreaks, and each child holds its parent's integer key and a
 * reference back. A PriceList can also point at another list through the nullable
 * ChainPriceListId, and lists that point at it are kept in ChainPriceLists. Constructors create
 * every collection empty.
 */
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// BreakSortOrderNo orders the breaks within one PriceDetail; Discount is nullable, so a break
    /// can carry only a Value with no discount.
    /// </summary>
    public class PriceBreak : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32 PriceDetailId { get; set; }
        public virtual Int32 BreakSortOrderNo { get; set; }
        public virtual Decimal BreakQuantity { get; set; }
        public virtual Decimal Value { get; set; }
        public virtual Decimal? Discount { get; set; }
        public virtual String Comment { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual PriceDetail PriceDetail { get; set; }

        public PriceBreak() { }
    }


    public class PriceDetail : NORDEMEX.Common.Domain.Entity
    {
        public PriceDetail() 
        { 
            PriceBreaks = new List<PriceBreak>(); 
        }

        public virtual Int32 PriceListId { get; set; }
        public virtual String ProductCode { get; set; }
        public virtual String LedgerCode { get; set; }
        public virtual String Indicator { get; set; }
        public virtual String GroupCode { get; set; }
        public virtual String Method { get; set; }
        public virtual String PriceType { get; set; }
        public virtual String DiscountGroupCode { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// Unlike the other properties, UnitOfMeasurementId is not virtual, so a subclass or proxy
        /// cannot override it.
        /// </summary>
        public int UnitOfMeasurementId { get; set; }
        public virtual PriceList PriceList { get; set; }
        public virtual IList<PriceBreak> PriceBreaks { get; set; }
        public virtual UnitOfMeasurement UnitOfMeasurement { get; set; }
    }

    /// <summary>
    /// FromDate and ToDate are non-nullable, so every list carries both bounds; the class itself
    /// does not check that a date falls between them.
    /// </summary>
    public class PriceList : NORDEMEX.Common.Domain.Entity
    {
        public PriceList() 
        { 
            PriceDetails = new List<PriceDetail>(); 
            ChainPriceLists = new List<PriceList>(); 
            PricePointers = new List<PricePointer>();
            UserOrderBasketLines = new List<UserOrderBasketLine>();
            UserOrderHistoryLineDetails = new List<UserOrderHistoryLineDetail>();
        }

        public virtual String Code { get; set; }
        public virtual String LedgerCode { get; set; }
        public virtual String WarehouseCode { get; set; }
        public virtual String Description { get; set; }
        public virtual DateTime FromDate { get; set; }
        public virtual DateTime ToDate { get; set; }
        /// <summary>
        /// Null when this list chains to no other list; ChainPriceList is the matching reference.
        /// </summary>
        public virtual Int32? ChainPriceListId { get; set; }
        public virtual Int32 CurrencyId { get; set; }
        public virtual String PriceType { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual PriceList ChainPriceList { get; set; }
        public virtual Currency Currency { get; set; }
        public virtual IList<PriceDetail> PriceDetails { get; set; }
        public virtual IList<PriceList> ChainPriceLists { get; set; }
        public virtual IList<PricePointer> PricePointers { get; set; }
        public virtual IList<UserOrderBasketLine> UserOrderBasketLines { get; set; }
        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails { get; set; }
    }


    /// <summary>
    /// All three keys are nullable, so a pointer may name any mix of price list, product and
    /// customer, with Agreement as free text; the customer reference is named Account.
    /// </summary>
    public class PricePointer : NORDEMEX.Common.Domain.Entity
    {
        public virtual Int32? PriceListId { get; set; }
        public virtual Int32? ProductBOId { get; set; }
        public virtual Int32? CustomerId { get; set; }
        public virtual String Agreement { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual PriceList PriceList { get; set; }
        public virtual ProductBackOfficeLink ProductBO { get; set; }
        public virtual Account Account { get; set; }

        public PricePointer() { }
    }
}
