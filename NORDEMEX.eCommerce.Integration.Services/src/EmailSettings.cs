using System.Xml.Serialization;
using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Class EmailSettings
/// </summary>
[XmlRoot("config")]
public class EmailSettings
{
	/// <summary>
	/// Initializes a new instance of the <see cref="EmailSettings"/> class.
	/// </summary>
	public EmailSettings()
	{
		// New-user e-mails are off for both B2B and B2C unless configuration turns them on.
		B2B_SendNewUserEmail = false;
		B2C_SendNewUserEmail = false;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [B2B send new user email].
	/// </summary>
	/// <value>
	///   <c>true</c> if [B2B send new user email]; otherwise, <c>false</c>.
	/// </value>
	public bool B2B_SendNewUserEmail { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether [B2C send new user email].
	/// </summary>
	/// <value>
	///   <c>true</c> if [B2C send new user email]; otherwise, <c>false</c>.
	/// </value>
	public bool B2C_SendNewUserEmail { get; set; }
}
