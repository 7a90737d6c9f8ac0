/// <summary>
/// One tax code from the "Tax Codes" system configuration rows: the row Id, code, description and
/// rate in percent.
/// </summary>
public class ApiVatCode
{
	public int Id { get; set; }
	public string Code { get; set; }
	public string Description { get; set; }
	public decimal Rate { get; set; }
}
