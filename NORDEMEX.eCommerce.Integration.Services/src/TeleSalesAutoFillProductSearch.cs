using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Autofill filters for the telesales product search. Non-active and not-for-sale products are left
/// out by default because both flags start false.
/// </summary>
public class TeleSalesAutoFillProductSearch
{
	/// <summary>
	/// Initializes a new instance of the <see cref="TeleSalesAutoFillProductSearch"/> class.
	/// </summary>
	public TeleSalesAutoFillProductSearch()
	{
		// A comma-separated list of product type codes, with no spaces, that autofill includes by
		// default.
		this.AutoFillIncludeProductTypes = "N,K";
	}

	/// <summary>
	/// Gets or sets the auto fill include product types.
	/// </summary>
	/// <value>
	/// The auto fill include product types.
	/// </value>
	public string AutoFillIncludeProductTypes { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [AutoFillNonActive].
	/// </summary>
	/// <value>
	///   <c>true</c> if [auto fill non active product]; otherwise, <c>false</c>.
	/// </value>
	public Boolean AutoFillNonActive { get; set; }

	/// <summary>
	/// Gets or sets a value indictaing whether to show products that are not for sale.
	/// </summary>
	/// <value>True / False.</value>
	public Boolean AutoFillNonSale { get; set; }
}
