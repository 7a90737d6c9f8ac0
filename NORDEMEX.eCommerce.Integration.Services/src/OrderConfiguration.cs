using NORDEMEX.eCommerce.Domain.Enums;
using System.Xml.Serialization;
using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Read from XML under a "config" root. Each element is lower case, and "downloadinvoice" maps to
/// DisplayDownloadInvoice, so renaming a property does not change the XML it reads.
/// </summary>
[XmlRoot("config")]
public class OrderConfiguration
{
	/// <summary>
	/// Initializes a new instance of the <see cref="OrderConfiguration"/> class.
	/// </summary>
	public OrderConfiguration()
	{
		// Only the column has a default. All the flags start false.
		this.DisplayProductColumn = SearchJsonProductColumn.ProductDetailName;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [is supply quantity].
	/// </summary>
	/// <value>
	///   <c>true</c> if [is supply quantity]; otherwise, <c>false</c>.
	/// </value>
	[XmlElement("issupplyquantity")]
	public bool IsSupplyQuantity { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [display live stock].
	/// </summary>
	/// <value>
	///   <c>true</c> if [display live stock]; otherwise, <c>false</c>.
	/// </value>
	[XmlElement("displaylivestock")]
	public bool DisplayLiveStock { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [display vat].
	/// </summary>
	/// <value><c>true</c> if [display vat]; otherwise, <c>false</c>.</value>
	[XmlElement("displayvat")]
	public bool DisplayVat { get; set; }

	/// <summary>
	/// Gets or sets the display product column.
	/// </summary>
	/// <value>The search JSON product column.</value>
	[XmlElement("displayproductcolumn")]
	public SearchJsonProductColumn DisplayProductColumn { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [display download invoice].
	/// </summary>
	/// <value> <c>true</c> if [display download invoice]; otherwise, <c>false</c>.</value>
	[XmlElement("downloadinvoice")]
	public bool DisplayDownloadInvoice { get; set; }
}
