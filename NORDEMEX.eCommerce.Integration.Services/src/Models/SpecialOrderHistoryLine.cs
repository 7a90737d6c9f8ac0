/*
 * Extends UserOrderHistoryLineDetail with per-line status, value, allocation, service order id,
 * order date, commission and unit-of-measure data.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class SpecialOrderHistoryLine : UserOrderHistoryLineDetail
    {
        /// <summary>
        /// OrderStatus is numeric and OrderStatusDesc is text; they are set independently.
        /// </summary>
        public int OrderStatus { get; set; }

        public string OrderStatusDesc { get; set; }

        public decimal OrderLineValue { get; set; }

        public int AllocationQty { get; set; }

        public string ServiceOrderId { get; set; }

        public DateTime OrderDate { get; set; }

        public decimal Commission { get; set; }

        public string UOMCode { get; set; }

        public decimal UOMQuantity { get; set; }
    }
}
