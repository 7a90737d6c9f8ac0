using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Default customer-type codes. IsAddNewCustomerTypeLink starts false, so the extra link stays off
/// unless it is enabled.
/// </summary>
public class AdditionalCustomerTypeLinks
{
	/// <summary>
	/// Initializes a new instance of the <see cref="AdditionalCustomerTypeLinks"/> class.
	/// </summary>
	public AdditionalCustomerTypeLinks()
	{
		this.RetailUser_Code = "B2CPromo";
		this.TradeUser_Code = "B2BPromo";
	}

	/// <summary>
	/// Is Add New Customer Type Link
	/// </summary>
	/// <value>
	///   <c>true</c> if [is add new customer type]; otherwise, <c>false</c>.
	/// </value>
	public bool IsAddNewCustomerTypeLink { get; set; }

	/// <summary>
	/// Users the code for the retail customer
	/// </summary>
	/// <value>
	/// The code for the retail user.
	/// </value>
	public string RetailUser_Code { get; set; }

	/// <summary>
	/// Users the code for the trade customer.
	/// </summary>
	/// <value>
	/// The code for the trade user.
	/// </value>
	public string TradeUser_Code { get; set; }
}
