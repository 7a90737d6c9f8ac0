using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Both paths stay null until they are set.
/// </summary>
public class PromoStandardLogPath
{
	/// <summary>
	/// Gets or sets the success log path.
	/// </summary>
	/// <value>The success log path.</value>
	public string SuccessLogPath { get; set; }

	/// <summary>
	/// Gets or sets the fail log path.
	/// </summary>
	/// <value>The fail log path.</value>
	public string FailLogPath { get; set; }
}
