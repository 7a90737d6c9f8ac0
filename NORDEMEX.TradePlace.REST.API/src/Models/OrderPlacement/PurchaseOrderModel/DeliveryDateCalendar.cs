/*
 * Holds delivery-date data for checkout: the allowed-days text, the first available and chosen
 * dates, a weight-limit flag with its message, and holiday dates as strings. HolidayDates starts
 * out null.
 */
using System;
using System.Collections.Generic;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    public class DeliveryDateCalendar
    {
        public string DeliveryDays { get; set; }
        public DateTime FirstAvailableDeliveryDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public bool ExceedsLimitWeight { get; set; }
        public string ExceedsLimitWeightMessage { get; set; }
        public List<string> HolidayDates { get; set; }
    }
}
