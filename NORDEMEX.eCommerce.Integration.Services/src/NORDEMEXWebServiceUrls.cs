using NORDEMEX.eCommerce.Domain.Entities;

/// <summary>
/// Holds one service address per external call. No defaults are set, so each URL stays null until
/// configuration fills it, and callers must cope with a missing entry.
/// </summary>
public class NORDEMEXWebServiceUrls
{
	/// <summary>
	/// Gets or sets the astute crystal to PDF service URL.
	/// </summary>
	/// <value>
	/// The astute crystal to PDF service URL.
	/// </value>
	public string AstuteCrystalToPDFServiceUrl { get; set; }

	/// <summary>
	/// Gets or sets the astute enquiry service URL.
	/// </summary>
	/// <value>
	/// The astute enquiry service URL.
	/// </value>
	public string AstuteEnquiryServiceUrl { get; set; }

	/// <summary>
	/// Gets or sets the astute address service URL.
	/// </summary>
	/// <value>
	/// The astute address service URL.
	/// </value>
	public string AstuteAddressServiceUrl { get; set; }

	/// <summary>
	/// Gets or sets the licence service URL.
	/// </summary>
	/// <value>
	/// The licence service URL.
	/// </value>
	public string LicenceServiceUrl { get; set; }

	/// <summary>
	/// Gets or sets the astute stock level list service URL.
	/// </summary>
	/// <value>
	/// The astute stock level list service URL.
	/// </value>
	public string AstuteStockLevelListServiceUrl { get; set; }
}
