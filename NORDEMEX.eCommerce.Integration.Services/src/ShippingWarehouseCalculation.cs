using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Unlike the order version, the default warehouse here is a WareHouse object, not a string.
/// </summary>
public class ShippingWarehouseCalculation
{
	/// <summary>
	/// Gets or sets a value indicating whether [in use].
	/// </summary>
	/// <value>
	///   <c>true</c> if [in use]; otherwise, <c>false</c>.
	/// </value>
	public bool InUse { get; set; }

	/// <summary>
	/// Gets or sets the default ware house when multiple.
	/// </summary>
	/// <value>
	/// The default ware house when multiple.
	/// </value>
	public WareHouse DefaultWareHouseWhenMultiple { get; set; }
}
