using System.Xml.Serialization;
using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Read from XML under a "config" root. No property has an element-name attribute, so the XML
/// element names must match the property names exactly.
/// </summary>
[XmlRoot("config")]
public class StockSettings
{
	/// <summary>
	/// Initializes a new instance of the <see cref="StockSettings"/> class.
	/// </summary>
	public StockSettings()
	{
		// These defaults turn off every stock feature, so a missing configuration means no
		// validation and no future or estimated stock shown. A zero break and percentage leave the
		// thresholds with no effect.
		StockValidation = false;
		DisplayFutureStockDetails = false;
		StockLevelQtyBreak = 0;
		StockLevelPercentage = 0;
		DisplayEstimatedStockDetails = false;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [stock validation].
	/// </summary>
	/// <value>
	///   <c>true</c> if [stock validation]; otherwise, <c>false</c>.
	/// </value>
	public bool StockValidation { get; set; }

	/// <summary>
	/// Gets or sets the stock level qty break.
	/// </summary>
	/// <value>
	/// The stock level qty break.
	/// </value>
	public int StockLevelQtyBreak { get; set; }

	/// <summary>
	/// Gets or sets the stock level percentage.
	/// </summary>
	/// <value>
	/// The stock level percentage.
	/// </value>
	public int StockLevelPercentage { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [display future stock details].
	/// </summary>
	/// <value>
	///   <c>true</c> if [display future stock details]; otherwise, <c>false</c>.
	/// </value>
	public bool DisplayFutureStockDetails { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [display estimated stock details].
	/// </summary>
	/// <value>
	/// <c>true</c> if [display estimated stock details]; otherwise, <c>false</c>.
	/// </value>
	public bool DisplayEstimatedStockDetails { get; set; }
}
