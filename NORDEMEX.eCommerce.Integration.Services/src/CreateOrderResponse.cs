using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Class CreateOrderResponse
/// </summary>
public class CreateOrderResponse
{
	/// <summary>
	/// Gets or sets the status.
	/// </summary>
	/// <value>The status.</value>
	public string status { get; set; }

	/// <summary>
	/// Gets or sets the order id.
	/// </summary>
	/// <value>The order id.</value>
	public int orderId { get; set; }

	/// <summary>
	/// Gets or sets the ecommerce order.
	/// </summary>
	/// <value>The ecommerce order.</value>

	public UserOrderHistoryHeaderDetail ecommerceOrder { get; set; }
}
