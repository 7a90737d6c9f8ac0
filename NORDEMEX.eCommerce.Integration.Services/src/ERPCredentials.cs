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
		// The end point and account have no built-in defaults; they must be
		// supplied from configuration before a connection is made.
		this.BOSystemId = "astute";
		this.EndPoint = null;
		this.UserName = null;
		this.Password = null;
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
