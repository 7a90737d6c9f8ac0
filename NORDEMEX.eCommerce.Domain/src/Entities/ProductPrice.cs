/*
 * One price of a product detail in one currency, with an optional warehouse code. ProductDetail's
 * price helpers match UnitType against "1", "2" or "3" and read Currency for those matches.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductPrice : Entity
    {
        #region Public Properties

        public virtual int? ProductDetailId { get; set; }

        public virtual int? CurrencyId { get; set; }

        public virtual decimal? ProductPriceValue { get; set; }

        public virtual DateTime DateTimeStamp { get; set; }

        public virtual string UnitType { get; set; }

        public virtual string WarehouseCode { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        public virtual Currency Currency { get; set; }

        #endregion
    }
}
