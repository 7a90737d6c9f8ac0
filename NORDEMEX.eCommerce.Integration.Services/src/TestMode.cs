using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Test mode is off by default. The zero row limit applies only when test mode is switched on.
/// </summary>
public class TestMode
{
	/// <summary>
	/// Initializes a new instance of the <see cref="TestMode"/> class.
	/// </summary>
	public TestMode()
	{
		IsInTestMode = false;
		TestModeMaxRows = 0;
	}

	/// <summary>
	/// Gets or sets a value indicating whether [is in test mode].
	/// </summary>
	/// <value>
	/// <c>true</c> if [is in test mode]; otherwise, <c>false</c>.
	/// </value>
	public bool IsInTestMode { get; set; }

	/// <summary>
	/// Gets or sets the test mode maximum rows.
	/// </summary>
	/// <value>
	/// The test mode maximum rows.
	/// </value>
	public int TestModeMaxRows { get; set; }
}
