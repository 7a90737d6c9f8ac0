/*
 * Defines a numbered series for orders: an optional OrderType, a series number and description as
 * strings, a timestamp, and the basket headers and order history headers that use it.
 */
using NORDEMEX.eCommerce.Domain.Enums;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class OrderSeries : Common.Domain.Entity
    {
        /// <summary>
        /// Both lists start empty, so new items can be added at once.
        /// </summary>
        public OrderSeries()
        {
            UserOrderBasketHeaderDetails = new List<UserOrderBasketHeader>();
            UserOrderHistoryHeaderDetails = new List<UserOrderHistoryHeaderDetail>();
        }
        public virtual OrderType? OrderType { get; set; }
        public virtual string SeriesNumber { get; set; }
        public virtual string Description { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }

        public virtual IList<UserOrderBasketHeader> UserOrderBasketHeaderDetails { get; set; }
        public virtual IList<UserOrderHistoryHeaderDetail> UserOrderHistoryHeaderDetails { get; set; }
    }
}
