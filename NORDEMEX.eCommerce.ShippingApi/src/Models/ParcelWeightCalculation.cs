namespace NORDEMEX.eCommerce.ShippingApi.Models
{
    /// <summary>
    /// How an order is packed for rating: the number of boxes and the weight of each, in pounds.
    /// </summary>
    public class ParcelWeightCalculation
    {
        public int TotalNoOfBoxes { get; set; }
        public decimal ParcelWeight { get; set; }
    }
}
