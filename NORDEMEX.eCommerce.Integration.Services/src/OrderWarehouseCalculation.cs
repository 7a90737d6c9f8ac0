using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Holds the warehouse-selection settings used when an order is placed. Warehouses are named by a
/// string when several qualify, but by an integer ID when none has stock, so the two defaults are
/// set in different forms.
/// </summary>
public class OrderWarehouseCalculation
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
	public string DefaultWareHouseWhenMultiple { get; set; }

	/// <summary>
	/// Gets or sets the default ware house ID when no stock.
	/// </summary>
	/// <value>
	/// The default ware house ID when no stock.
	/// </value>
	public int DefaultWareHouseIdWhenNoStock { get; set; }
}
