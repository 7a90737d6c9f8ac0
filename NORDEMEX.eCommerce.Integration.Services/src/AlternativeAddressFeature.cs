/// <summary>
/// Addresses the feature switch status to show the address in search page.
/// </summary>
public class AlternativeAddressFeature
{
	/// <summary>
	/// The address is shown by default. A service ID of zero selects the default address service.
	/// </summary>
	public AlternativeAddressFeature()
	{
		this.ShowAddress = true;
		this.AddressServiceId = 0;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [show address].
	/// </summary>
	/// <value>
	/// <c>true</c> if [show address]; otherwise, <c>false</c>.
	/// </value>
	public bool ShowAddress { get; set; }

	/// <summary>
	/// Gets or sets the address service id which decides the service type. used to call particular service
	/// </summary>
	/// <value>
	/// The address service id.
	/// </value>
	public int AddressServiceId { get; set; }
}
