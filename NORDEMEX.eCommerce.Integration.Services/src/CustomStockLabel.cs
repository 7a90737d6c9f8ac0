using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// One label band, tied to a system configuration by SystemConfigId. Nothing here checks that
/// FromRange is not above ToRange, or that bands do not overlap.
/// </summary>
public class CustomStockLabel
{
	/// <summary>
	/// Gets or sets the system configuration id.
	/// </summary>
	/// <value>
	/// The system configuration id.
	/// </value>
	public int SystemConfigId { get; set; }

	/// <summary>
	/// Gets or sets from range.
	/// </summary>
	/// <value>
	/// From range.
	/// </value>
	public int FromRange { get; set; }

	/// <summary>
	/// Gets or sets to range.
	/// </summary>
	/// <value>
	/// To range.
	/// </value>
	public int ToRange { get; set; }

	/// <summary>
	/// Gets or sets the description.
	/// </summary>
	/// <value>
	/// The description.
	/// </value>
	public string Description { get; set; }
}
