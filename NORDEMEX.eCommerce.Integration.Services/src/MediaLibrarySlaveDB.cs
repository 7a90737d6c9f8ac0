using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// The name and type start empty, and IsSlaveDB is false, so the settings only take effect once
/// IsSlaveDB is set.
/// </summary>
public class MediaLibrarySlaveDB
{
	/// <summary>
	/// Initializes a new instance of the <see cref="MediaLibrarySlaveDB"/> class.
	/// </summary>
	public MediaLibrarySlaveDB()
	{
		this.IsSlaveDB = false;
		this.SlaveDBName = string.Empty;
		this.SlaveDBType = string.Empty;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [is slave db].
	/// </summary>
	/// <value>
	/// 	<c>true</c> if [is slave db]; otherwise, <c>false</c>.
	/// </value>
	public bool IsSlaveDB { get; set; }

	/// <summary>
	/// Gets or sets the name of the slave DB.
	/// </summary>
	/// <value>
	/// The name of the slave DB.
	/// </value>
	public string SlaveDBName { get; set; }

	/// <summary>
	/// Gets or sets the type of the slave DB.
	/// </summary>
	/// <value>
	/// The type of the slave DB.
	/// </value>
	public string SlaveDBType { get; set; }
}
