/*
 * Describes a currency by name and ISO code and holds the product prices, control records, users,
 * price lists, promotions and currency rates linked to it. The constructor starts each of those
 * six collections as an empty list, so none is null on a new instance unless a caller later
 * assigns null through its public setter.
 */
using NORDEMEX.Common.Domain;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class Currency : Entity
    {
        public Currency()
        {
            ProductPrices = new List<ProductPrice>();
            ECommerceControls = new List<ECommerceControl>();
            Users = new List<User>();
            PriceLists = new List<PriceList>();
            Promotions = new List<Promotion>();
            CurrencyRates = new List<CurrencyRate>();

        }
        public virtual string CurrencyName { get; set; }
        public virtual string ISOCurrencyCode { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual IList<ProductPrice> ProductPrices { get; set; }
        public virtual IList<ECommerceControl> ECommerceControls { get; set; }
        public virtual IList<User> Users { get; set; }
        public virtual IList<PriceList> PriceLists { get; set; }
        public virtual IList<Promotion> Promotions { get; set; }
        public virtual IList<CurrencyRate> CurrencyRates { get; set; }
    }
}
