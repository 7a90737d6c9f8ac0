using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Telesales details for a business partner. The integer fields default to zero when they are left
/// unset.
/// </summary>
public class TeleSalseBuissnessPartner
{
	/// <summary>
	/// Gets or sets the notes.
	/// </summary>
	/// <value>The notes.</value>
	public string Notes { get; set; }

	/// <summary>
	/// Gets or sets the price list code.
	/// </summary>
	/// <value>
	/// The price list code.
	/// </value>
	public string PriceListCode { get; set; }

	/// <summary>
	/// Gets or sets the payment profile BO num.
	/// </summary>
	/// <value>
	/// The payment profile BO num.
	/// </value>
	public int PaymentProfileBONum { get; set; }

	/// <summary>
	/// Gets or sets the name of the sales person user.
	/// </summary>
	/// <value>
	/// The name of the sales person user.
	/// </value>
	public string SalesPersonUserName { get; set; }

	/// <summary>
	/// Gets or sets the series.
	/// </summary>
	/// <value>
	/// The series.
	/// </value>
	public int Series { get; set; }

	/// <summary>
	/// Gets or sets the web site.
	/// </summary>
	/// <value>
	/// The web site.
	/// </value>
	public string WebSite { get; set; }

	/// <summary>
	/// Gets or sets the password.
	/// </summary>
	/// <value>
	/// The password.
	/// </value>
	public string Password { get; set; }
}
