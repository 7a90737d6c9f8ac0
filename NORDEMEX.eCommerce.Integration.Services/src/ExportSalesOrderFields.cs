using System.Xml.Serialization;
using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Class ExportSalesOrderFields
/// </summary>
[XmlRoot("exportsalesorderfields")]
public class ExportSalesOrderFields
{
	/// <summary>
	/// Gets or sets the service description.
	/// </summary>
	/// <value>The service description.</value>
	[XmlElement("b1serviceexport")]
	public bool ServiceDescription { get; set; }

	/// <summary>
	/// Gets or sets the delivery contact name.
	/// </summary>
	/// <value>The delivery contact name.</value>
	[XmlElement("deliverycontactname")]
	public bool DeliveryContactName { get; set; }

	/// <summary>
	/// Gets or sets the name of the delivery.
	/// </summary>
	/// <value>The name of the delivery.</value>
	[XmlElement("deliveryname")]
	public bool DeliveryName { get; set; }

	/// <summary>
	/// Gets or sets the delivery telephone number.
	/// </summary>
	/// <value>The delivery telephone number.</value>
	[XmlElement("deliverytelephonenumber")]
	public bool DeliveryTelephoneNumber { get; set; }

	/// <summary>
	/// Gets or sets the delivery instructions.
	/// </summary>
	/// <value>The delivery instructions.</value>
	[XmlElement("deliveryinstructions")]
	public bool DeliveryInstructions { get; set; }
}
