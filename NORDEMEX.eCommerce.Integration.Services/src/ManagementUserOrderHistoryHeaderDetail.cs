using NORDEMEX.eCommerce.Domain.Entities;
using NORDEMEX.eCommerce.Domain.Enums;
using System;
using System.Collections.Generic;

/// <summary>
/// A management-side view of an order header, with nullable values where the order may not yet
/// carry them.
/// </summary>
public class ManagementUserOrderHistoryHeaderDetail
{
	/// <summary>
	/// The collections are created up front so lines, data exchanges and credits can be added
	/// without null checks. DataExchanges is a HashSet, so adding the same instance twice keeps a
	/// single entry.
	/// </summary>
	public ManagementUserOrderHistoryHeaderDetail()
	{
		this.UserOrderHistoryLines = new List<UserOrderHistoryLineDetail>();
		this.DataExchanges = new HashSet<DataExchange>();
		this.StoreCredits = new List<StoreCredit>();
	}
	
	/// <summary>
	/// Gets or sets the id.
	/// </summary>
	/// <value>The id.</value>
	public virtual int Id { get; set; }

	/// <summary>
	/// Gets or sets the user id.
	/// </summary>
	/// <value>The user id.</value>
	public virtual int? UserId { get; set; }

	/// <summary>
	/// Gets or sets the order date.
	/// </summary>
	/// <value>The order date.</value>
	public virtual DateTime? OrderDate { get; set; }

	/// <summary>
	/// Gets or sets the bill address id.
	/// </summary>
	/// <value>The bill address id.</value>
	public virtual int? BillAddressId { get; set; }

	/// <summary>
	/// Gets or sets the delivery address id.
	/// </summary>
	/// <value>The delivery address id.</value>
	public virtual int? DeliveryAddressId { get; set; }

	/// <summary>
	/// Gets or sets the delivery instructions.
	/// </summary>
	/// <value>The delivery instructions.</value>
	public virtual string DeliveryInstructions { get; set; }

	/// <summary>
	/// Gets or sets the delivery contact name.
	/// </summary>
	/// <value>The delivery contact name.</value>
	public virtual string DeliveryContactName { get; set; }

	/// <summary>
	/// Gets or sets the order status.
	/// </summary>
	/// <value>The order status.</value>
	public virtual string OrderStatus { get; set; }

	/// <summary>
	/// Gets or sets the name of the delivery.
	/// </summary>
	/// <value>The name of the delivery.</value>
	public virtual string DeliveryName { get; set; }

	/// <summary>
	/// Gets or sets the delivery telephone number.
	/// </summary>
	/// <value>The delivery telephone number.</value>
	public virtual string DeliveryTelephoneNumber { get; set; }

	/// <summary>
	/// Gets or sets the order reference.
	/// </summary>
	/// <value>The order reference.</value>
	public virtual string OrderReference { get; set; }

	/// <summary>
	/// Gets or sets the shipping charge.
	/// </summary>
	/// <value>The shipping charge.</value>
	public virtual decimal? ShippingCharge { get; set; }

	/// <summary>
	/// Gets or sets the shipping method.
	/// </summary>
	/// <value>The shipping method.</value>
	public virtual int? ShippingMethod { get; set; }

	/// <summary>
	/// Gets or sets the payment method.
	/// </summary>
	/// <value>The payment method.</value>
	public virtual int? PaymentMethod { get; set; }

	/// <summary>
	/// Gets or sets the delivery date.
	/// </summary>
	/// <value>The delivery date.</value>
	public virtual DateTime? DeliveryDate { get; set; }

	/// <summary>
	/// Gets or sets the goods value.
	/// </summary>
	/// <value>The goods value.</value>
	public virtual decimal? GoodsValue { get; set; }

	/// <summary>
	/// Gets or sets the vat value.
	/// </summary>
	/// <value>The vat value.</value>
	public virtual decimal? VatValue { get; set; }

	/// <summary>
	/// Gets or sets the total value.
	/// </summary>
	/// <value>The total value.</value>
	public virtual decimal? TotalValue { get; set; }

	/// <summary>
	/// Gets or sets the transfer flag.
	/// </summary>
	/// <value>The transfer flag.</value>
	public virtual string TransferFlag { get; set; }

	/// <summary>
	/// Gets or sets the type of the order.
	/// </summary>
	/// <value>The type of the order.</value>
	public virtual OrderType? OrderType { get; set; }

	/// <summary>
	/// Gets or sets the bO document id.
	/// </summary>
	/// <value>The bO document id.</value>
	public virtual string BODocumentId { get; set; }

	/// <summary>
	/// Gets or sets the bO doc number.
	/// </summary>
	/// <value>The bO doc number.</value>
	public virtual int? BODocNumber { get; set; }

	/// <summary>
	/// Gets or sets the BO customer ledger.
	/// </summary>
	/// <value>The BO customer ledger.</value>
	public virtual string BOCustomerLedger { get; set; }

	/// <summary>
	/// Gets or sets the BO customer account code.
	/// </summary>
	/// <value>The BO customer account code.</value>
	public virtual string BOCustomerAccountCode { get; set; }

	/// <summary>
	/// Gets or sets the date time stamp.
	/// </summary>
	/// <value>The date time stamp.</value>
	public virtual DateTime DateTimeStamp { get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this instance can edit.
	/// </summary>
	/// <value><c>true</c> if this instance can edit; otherwise, <c>false</c>.</value>
	public virtual bool CanEdit { get; set; }

	/// <summary>
	/// Gets or sets the delivery charge id.
	/// </summary>
	/// <value>The delivery charge id.</value>
	public virtual int? DeliveryChargeId { get; set; }

	/// <summary>
	/// Gets or sets the delivery charge.
	/// </summary>
	/// <value>The delivery charge.</value>
	public virtual decimal? DeliveryCharge { get; set; }

	/// <summary>
	/// Gets or sets the total wieght.
	/// </summary>
	/// <value>The total weight.</value>
	public virtual decimal? TotalWeight { get; set; }

	/// <summary>
	/// Gets or sets the total Volume.
	/// </summary>
	/// <value>The total Volume.</value>
	public virtual decimal? TotalVolume { get; set; }

	/// <summary>
	/// Gets or sets the free shipping.
	/// </summary>
	/// <value>The free shipping.</value>
	public string FreeShipping { get; set; }

	/// <summary>
	/// Gets or sets the voucher id.
	/// </summary>
	/// <value>The voucher id.</value>
	public int? VoucherId { get; set; }

	/// <summary>
	/// Gets or sets the discount amount.
	/// </summary>
	/// <value>The amount of the discount.</value>
	public decimal DiscountAmnt { get; set; }

	/// <summary>
	/// Gets or sets the discount percentage.
	/// </summary>
	/// <value>The discount percentage.</value>
	public decimal DiscountPerc { get; set; }

	/// <summary>
	/// Gets or sets the payment response.
	/// </summary>
	/// <value>The payment response.</value>
	public string PaymentResponse { get; set; }

	/// <summary>
	/// Gets or sets the refund response.
	/// </summary>
	/// <value>The refund response.</value>
	public string RefundResponse { get; set; }

	/// <summary>
	/// Gets or sets the discount text.
	/// </summary>
	/// <value>
	/// The discount text.
	/// </value>
	public string DiscountText { get; set; }

	/// <summary>
	/// Gets or sets the discount vat rate.
	/// </summary>
	/// <value>
	/// The discount vat rate.
	/// </value>
	public decimal? DiscountVatRate { get; set; }

	/// <summary>
	/// Gets or sets the user.
	/// </summary>
	/// <value>The user.</value>
	public virtual User User { get; set; }

	/// <summary>
	/// Gets or sets the delivery charges.
	/// </summary>
	/// <value>The delivery charges.</value>
	public virtual DeliveryCharges DeliveryCharges { get; set; }

	/// <summary>
	/// Gets or sets the promotion voucher.
	/// </summary>
	/// <value>The promotion voucher.</value>
	public virtual PromotionVoucher PromotionVoucher { get; set; }

	/// <summary>
	/// Gets or sets the user order history lines.
	/// </summary>
	/// <value>The user order history lines.</value>
	public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLines { get; set; }

	/// <summary>
	/// Gets or sets the data exchanges.
	/// </summary>
	/// <value>The data exchanges.</value>
	public virtual ICollection<DataExchange> DataExchanges { get; set; }

	/// <summary>
	/// Gets or sets the store credits.
	/// </summary>
	/// <value>The store credits.</value>
	public virtual IList<StoreCredit> StoreCredits { get; set; }

	/// <summary>
	/// Gets or sets the payment method.
	/// </summary>
	/// <value>The payment method.</value>
	public virtual AllPaymentMethod AllPaymentMethod { get; set; }

	/// <summary>
	/// Gets or sets the billing address.
	/// </summary>
	/// <value>The billing address.</value>
	public virtual UserAddress BillingAddress { get; set; }

	/// <summary>
	/// Gets or sets the delivery address.
	/// </summary>
	/// <value>The delivery address.</value>
	public virtual UserAddress DeliveryAddress { get; set; }
}
