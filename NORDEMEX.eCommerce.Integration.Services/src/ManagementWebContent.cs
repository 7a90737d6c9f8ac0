using NORDEMEX.eCommerce.Domain.Entities;
using System.Linq;
using System.Web;
using System.Xml.Serialization;

/// <summary>
/// Class ManagementWebContent
/// </summary>
public class ManagementWebContent
{
	/// <summary>
	/// Gets or sets the content.
	/// </summary>
	/// <value>The content.</value>
	public string Content { get; set; }

	/// <summary>
	/// Gets or sets the email from.
	/// </summary>
	/// <value>The email from.</value>
	public virtual string Email_From { get; set; }

	/// <summary>
	/// Gets or sets the email to.
	/// </summary>
	/// <value>The email to.</value>
	public virtual string Email_To { get; set; }

	/// <summary>
	/// Gets or sets the email cc.
	/// </summary>
	/// <value>The email cc.</value>
	public virtual string Email_CC { get; set; }

	/// <summary>
	/// Gets or sets the email BCC.
	/// </summary>
	/// <value>The email BCC.</value>
	public virtual string Email_BCC { get; set; }
}
