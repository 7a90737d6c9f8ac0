/// <summary>
/// Checkout shipping settings with their defaults.
/// </summary>
public class ShippingSettingsConfiguration
{
	#region Shipping Settings

	public ShippingSettingsConfiguration()
	{
		// Caps the quantity on an order at 1000 unless configuration changes it.
		MaxOrderQuantityLimit = 1000;
		CustomerSpecificDeliveryOptions = false;
		// CarrierServiceSelection and CalculateDeliveryBasedOn are matched as text elsewhere, so
		// these exact strings matter.
		CarrierServiceSelection = "dropdown";
		MultipleShipTo = false;
		CalculateDeliveryBasedOn = "OrderGoodsValue";
	}

	/// <summary>
	/// Gets or sets the maximum order quantity limit.
	/// </summary>
	/// <value>
	/// The maximum order quantity limit.
	/// </value>
	public int MaxOrderQuantityLimit { get; set; }

	/// <summary>
	/// Gets or sets the carrier service selection.
	/// controls UI behaviour in Page_Checkout when there are multiple shipping methods
	/// configured inside NORDEMEX - dropdown|button
	/// </summary>
	/// <value>
	/// The multiple shipping method.
	/// </value>
	public string CarrierServiceSelection { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [enable customer specific delivery options].
	/// </summary>
	/// <value>
	///   <c>true</c> if [enable customer specific delivery options]; otherwise, <c>false</c>.
	/// </value>

	public bool CustomerSpecificDeliveryOptions { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [multiple ship to].
	/// </summary>
	/// <value>
	///   <c>true</c> if [multiple ship to]; otherwise, <c>false</c>.
	/// </value>
	public bool MultipleShipTo { get; set; }

	/// <summary>
	/// Gets or sets the calculate delivery based on.
	/// </summary>
	/// <value>
	/// The calculate delivery based on.
	/// </value>
	public string CalculateDeliveryBasedOn { get; set; }

	#endregion // Shipping Settings
}
