using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Names the three price lists by code. All three stay null until they are assigned.
/// </summary>
public class RRPPriceList
{
	/// <summary>
	/// Gets or sets the trade price list.
	/// </summary>
	/// <value>
	/// The trade price list.
	/// </value>
	public string TradePriceList { get; set; }

	/// <summary>
	/// Gets or sets the cost price list.
	/// </summary>
	/// <value>
	/// The cost price list.
	/// </value>
	public string CostPriceList { get; set; }

	/// <summary>
	/// Gets or sets the retail price list.
	/// </summary>
	/// <value>
	/// The retail price list.
	/// </value>
	public string RetailPriceList { get; set; }
}
