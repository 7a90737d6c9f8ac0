/*
 * Holds one product's stock figures: the current quantity, up to two future quantities with their
 * next purchase-order dates, display labels and a warehouse code. Entries of the same type can
 * nest through lstStockDetail.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System;
using System.Collections.Generic;

public class StockDetail
{
	public StockDetail()
	{
		this.FutureQuantity = 0M;
		this.FutureQuantity2 = 0M;
		// These dates are non-nullable, so an unset date reads as DateTime.MinValue rather than
		// null.
		this.NextPODate = DateTime.MinValue;
		this.NextPODate2 = DateTime.MinValue;
		this.EstimatedDeliveryDate = DateTime.MinValue;
		// Starting with an empty list lets callers add or iterate nested entries without a null
		// check.
		this.lstStockDetail = new List<StockDetail>();
	}


	public List<StockDetail> lstStockDetail { get; set; }

	public decimal StockQuantity { get; set; }

	public string CustomStockLabel { get; set; }

	public string ProductCode { get; set; }

	public int ProductId { get; set; }

	public DateTime NextPODate { get; set; }

	public decimal FutureQuantity { get; set; }

	public string CustomStockLabelFutureQuantity { get; set; }

	public DateTime NextPODate2 { get; set; }

	public DateTime EstimatedDeliveryDate { get; set; }

	public decimal FutureQuantity2 { get; set; }

	public string CustomStockLabelFutureQuantity2 { get; set; }

	/// <summary>
	/// Gets or sets the content of the stock.
	/// </summary>
	/// <value>
	/// The content of the stock.
	/// </value>
	public string StockContent { get; set; }

	public string WareHouseCode { get; set; }

	public string FreeStock { get; set; }
}
