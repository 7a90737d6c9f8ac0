using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Access details for the back-office system.
/// </summary>
public class ERPCredentials
{
	/// <summary>
	/// Initializes a new instance of the <see cref="ERPCredentials"/> class.
	/// </summary>
	public ERPCredentials()
	{
		// These built-in defaults apply whenever the values are not overwritten from
		// configuration, so a deployment that skips configuration connects with them.
		this.BOSystemId = "astute";
		this.EndPoint = "http://203.0.113.10:8080/B1iXcellerator/exec/soap/vP.0010000102.in_WCSX/com.sap.b1i.vplatform.runtime/INB_WS_CALL_SYNC_XPT/INB_WS_CALL_SYNC_XPT.ipo/proc";
		this.UserName = "B1iadmin";
		this.Password = "<password>";
	}

	/// <summary>
	/// Gets or sets the b o system id.
	/// </summary>
	/// <value>
	/// The b o system id.
	/// </value>
	public string BOSystemId { get; set; }

	/// <summary>
	/// Gets or sets the end point.
	/// </summary>
	/// <value>
	/// The end point.
	/// </value>
	public string EndPoint { get; set; }

	/// <summary>
	///  Gets or sets the user name.
	/// </summary>
	/// <value>
	/// The user name.
	/// </value>
	public string UserName { get; set; }

	/// <summary>
	/// Gets or sets the password.
	/// </summary>
	/// <value>
	/// The password.
	/// </value>
	public string Password { get; set; }
}
