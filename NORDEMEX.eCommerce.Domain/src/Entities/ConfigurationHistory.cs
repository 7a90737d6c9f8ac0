/*
 * Stores a configuration code with its decimal price, a timestamp and an optional price list id,
 * and lists the basket lines and order history line details that refer to it.
 */
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ConfigurationHistory : Common.Domain.Entity
    {
        /// <summary>
        /// Both lists start empty, so a new instance can be added to without a null check.
        /// </summary>
        public ConfigurationHistory()
        {
            UserOrderBasketLines = new List<UserOrderBasketLine>();
            UserOrderHistoryLineDetails = new List<UserOrderHistoryLineDetail>();
        }
        public virtual string ConfigurationCode { get; set; }
        public virtual decimal Price { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual int? PriceListId { get; set; }

        public virtual IList<UserOrderBasketLine> UserOrderBasketLines { get; set; }
        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLineDetails { get; set; }
    }
}
