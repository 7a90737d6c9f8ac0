using System.Xml.Serialization;
using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Tax settings read from XML under a "config" root. A misspelt element name must stay exactly as
/// written, or existing files will stop loading.
/// </summary>
[XmlRoot("config")]
public class ApiAvalaraConfiguration
{
	/// <summary>
	/// The defaults leave tax switched off and point at the sandbox environment.
	/// </summary>
	public ApiAvalaraConfiguration()
	{
		this.ApplyAvalaraTax = false;
		this.CollectTax = "All";
		this.ProductItemCode = "SKU";
		this.TaxCalculationType = "LineItem";
		this.AvaTaxEnvironment = "SandBox";
		this.DocumentType = "SalesOrder";
	}

	/// <summary>
	/// This constructor sets only the five fields passed in. CollectTax, ProductItemCode,
	/// TaxCalculationType and DocumentType stay null here, unlike with the parameterless
	/// constructor, so set them through the With methods.
	/// </summary>
	public ApiAvalaraConfiguration(bool useAvalara, string appName, string appVersion, string machineName, string avaTaxEnvironment)
	{
		this.ApplyAvalaraTax = useAvalara;
		this.AppName = appName;
		this.AppVersion = appVersion;
		this.MachineName = machineName;
		this.AvaTaxEnvironment = avaTaxEnvironment;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [apply avalara tax].
	/// </summary>
	/// <value>
	/// <c>true</c> if [apply avalara tax]; otherwise, <c>false</c>.
	/// </value>
	[XmlElement("applyavalaratax")]
	public bool ApplyAvalaraTax { get; set; }

	/// <summary>
	/// Gets or sets the avalara tax situation.
	/// allow the user to define which geographical areas avalara should calculate the tax for.
	/// Avalara uses this setting to determine whether to calculate the tax automatically
	/// when an order is created.
	///  Possible values for this setting are:
	///  None:
	///  Calculates tax on orders in the ship-to country of your choice. By default, set to United States
	///  US Only:
	///  Calculates tax on orders in the ship-to country of your choice. By default, set to United States
	///  EU Only:
	///  Calculates tax on orders within the European Union (EU)
	///  All:
	///  Calculates tax on all orders.
	///  RecognizedOnly:
	///  Calculates tax on all orders that have been shipped or delivered.
	/// </summary>
	/// <value>
	/// The collect tax.
	/// </value>
	[XmlElement("collecttax")]
	public string CollectTax { get; set; }

	/// <summary>
	/// Gets or sets the account id.
	/// </summary>
	/// <value>
	/// The account id.
	/// </value>
	[XmlElement("account")]
	public string AccountId { get; set; }

	/// <summary>
	/// Gets or sets the avalara license key.
	/// </summary>
	/// <value>
	/// The avalara license key.
	/// </value>
	[XmlElement("licensekey")]
	public string LicenseKey { get; set; }

	/// <summary>
	/// AppName, AppVersion and MachineName are only assigned by the five-argument constructor or by
	/// XML.
	/// </summary>
	[XmlElement("appname")]
	public string AppName { get; set; }

	[XmlElement("appversion")]
	public string AppVersion { get; set; }

	[XmlElement("machinename")]
	public string MachineName { get; set; }
	/// <summary>
	/// Gets or sets the avalara tax environment.
	/// </summary>
	/// <value>
	/// The avalara tax environment.
	/// </value>
	[XmlElement("avataxenvironment")]
	public string AvaTaxEnvironment { get; set; }

	/// <summary>
	/// Gets or sets the company code.
	/// </summary>
	/// <value>
	/// The company code.
	/// </value>
	[XmlElement("companycode")]
	public string CompanyCode { get; set; }

	/// <summary>
	/// Gets or sets the product tax code.
	/// </summary>
	/// <value>
	/// The product tax code.
	/// </value>
	[XmlElement("producttaxcode")]
	public string ProductTaxCode { get; set; }

	/// <summary>
	/// Gets or sets the product item code.
	/// </summary>
	/// <value>
	/// The product item code.
	/// </value>
	[XmlElement("productitemcode")]
	public string ProductItemCode { get; set; }

	/// <summary>
	/// Gets or sets the post shipping charge to avalara.
	/// </summary>
	/// <value>
	/// The post shipping charge to avalara.
	/// </value>
	[XmlElement("deliverychargeincluded")]
	public bool DeliveryChargeIncluded { get; set; }

	/// <summary>
	/// Gets or sets the shipping tax code.
	/// </summary>
	/// <value>
	/// The shipping tax code.
	/// </value>
	[XmlElement("deliverychargetaxcode")]
	public string DeliveryChargeTaxCode { get; set; }

	/// <summary>
	/// Gets or sets the shipping code.
	/// </summary>
	/// <value>
	/// The shipping code.
	/// </value>
	[XmlElement("deliverychargeitemcode")]
	public string DeliveryChargeItemCode { get; set; }

	/// <summary>
	/// Gets or sets the shipping item description.
	/// </summary>
	/// <value>
	/// The shipping item description.
	/// </value>
	[XmlElement("deliverycharheitemdescription")]
	public string DeliveryChargeItemDescription { get; set; }

	/// <summary>
	/// Holds a file path as text, not an on/off flag.
	/// </summary>
	[XmlElement("logtofile")]
	public string LogToFile { get; set; }


	[XmlElement("shipfromlocationcode")]
	public string ShipFromLocationCode { get; set; }

	[XmlElement("taxcalculationtype")]
	public string TaxCalculationType { get; set; }

	[XmlElement("documenttype")]
	public string DocumentType { get; set; }


	/// <summary>
	/// Each With method changes this same instance and returns it, so the calls can be chained.
	/// They do not make a copy.
	/// </summary>
	public ApiAvalaraConfiguration WithCollectTax(string collectTax)
	{
		this.CollectTax = collectTax;
		return this;
	}

	public ApiAvalaraConfiguration WithCredentials(string accountId, string licenseKey)
	{
		this.AccountId = accountId;
		this.LicenseKey = licenseKey;
		return this;
	}

	public ApiAvalaraConfiguration WithCompany(string companyCode)
	{
		this.CompanyCode = companyCode;
		return this;
	}

	public ApiAvalaraConfiguration WithProductTaxCode(string productTaxCode)
	{
		this.ProductTaxCode = productTaxCode;
		return this;
	}

	public ApiAvalaraConfiguration WithProductItemCode(string productItemCode)
	{
		this.ProductItemCode = productItemCode;
		return this;
	}

	/// <summary>
	/// Sets all four delivery-charge fields together, so any argument left null overwrites an
	/// earlier value.
	/// </summary>
	public ApiAvalaraConfiguration WithShippingDetails(bool deliveryChargeIncluded, string deliveryChargeTaxCode,
		string deliveryChargeItemCode, string deliveryChargeItemDescription)
	{
		this.DeliveryChargeIncluded = deliveryChargeIncluded;
		this.DeliveryChargeTaxCode = deliveryChargeTaxCode;
		this.DeliveryChargeItemCode = deliveryChargeItemCode;
		this.DeliveryChargeItemDescription = deliveryChargeItemDescription;
		return this;
	}

	public ApiAvalaraConfiguration WithLogToFile(string logFilePath)
	{
		this.LogToFile = logFilePath;
		return this;
	}

	/// <summary>
	/// Writes to ShipFromLocationCode, even though the method has a different name.
	/// </summary>
	public ApiAvalaraConfiguration WithAddressLocationCode(string addressLocationCode)
	{
		this.ShipFromLocationCode = addressLocationCode;
		return this;
	}
	public ApiAvalaraConfiguration WithTaxCalculationType(string taxCalculationType)
	{
		this.TaxCalculationType = taxCalculationType;
		return this;
	}

	public ApiAvalaraConfiguration WithDocumentType(string documentType)
	{
		this.DocumentType = documentType;
		return this;
	}
}
