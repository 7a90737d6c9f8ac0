/*
 * Holds an order id with its goods, VAT, total and order values plus its weight and volume, as
 * plain decimals with no checks and no derived totals.
 */
namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    public class OrderHistoryPriceDetails
    {
        public int OrderId { get; set; }
        public decimal TotalGoodsValues { get; set; }
        public decimal TotalVatValue { get; set; }
        public decimal TotalValue { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalOrderValue { get; set; }
        public decimal TotalVolume { get; set; }
    }
}
