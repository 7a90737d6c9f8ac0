/// <summary>
/// Class OrderAdditionalCharge.
/// </summary>
public class OrderAdditionalCharge
{
	/// <summary>
	/// Initializes a new instance of the <see cref="OrderAdditionalCharge"/> class.
	/// </summary>
	public OrderAdditionalCharge()
	{
		// Codes and VAT groups start as empty strings rather than null, so they can be written out
		// directly. ChargeAmount starts at zero and Vatable at false.
		this.Name = "Order Additional Charge";
		this.ExpenseCodeERP = string.Empty;
		this.TaxCode = string.Empty;
		this.SAPVatGroup1 = string.Empty;
		this.SAPVatGroup2 = string.Empty;
		this.SAPVatGroup3 = string.Empty;
	}

	/// <summary>
	/// Gets or sets the name.
	/// </summary>
	/// <value>The name.</value>
	public string Name { get; set; }

	/// <summary>
	/// Gets or sets the expenseCodeERP.
	/// </summary>
	/// <value>The expenseCodeERP.</value>
	public string ExpenseCodeERP { get; set; }

	/// <summary>
	/// Gets or sets the chargeAmount
	/// </summary>
	/// <value>The chargeAmount.</value>
	public decimal ChargeAmount { get; set; }

	/// <summary>
	/// Gets or sets the vatable
	/// </summary>
	/// <value>The vatable.</value>
	public bool Vatable { get; set; }

	/// <summary>Gets or sets the TaxCode
	/// </summary>
	/// <value>The TaxCode.</value>
	public string TaxCode { get; set; }

	/// <summary>Gets or sets the SAPVatGroup1</summary>
	/// <value>The SAPVatGroup1.</value>
	public string SAPVatGroup1 { get; set; }

	/// <summary>Gets or sets the SAPVatGroup2</summary>
	/// <value>The SAPVatGroup2.</value>
	public string SAPVatGroup2 { get; set; }

	/// <summary>Gets or sets the SAPVatGroup3</summary>
	/// <value>The SAPVatGroup3.</value>
	public string SAPVatGroup3 { get; set; }
}
