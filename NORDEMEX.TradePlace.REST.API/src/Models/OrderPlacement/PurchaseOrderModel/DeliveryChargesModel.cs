/*
 * Groups the results of a delivery charge calculation. DeliveryChargeSurcharge splits a charge
 * into base, country and post code parts. DeliveryChargesModel carries rates, service choices, VAT
 * figures and an accumulated message. OrderVatCalculation holds the VAT results with an error
 * text.
 */
using System.Collections.Generic;
using NORDEMEX.eCommerce.Domain.Enums;
using NORDEMEX.eCommerce.ShippingApi.Models;
using System.Web.Mvc;

namespace NORDEMEX.TradePlace.REST.API.Models.OrderPlacement.PurchaseOrderModel
{
    public class DeliveryChargeSurcharge
    {
        public decimal DeliveryCharge { get; set; }
        public decimal CountrySurcharge { get; set; }
        public decimal PostCodeSurcharge { get; set; }
    }

    public class DeliveryChargesModel
    {
        public decimal GoodsVat { get; set; }
        public decimal PaymentGoodsVat { get; set; }

        public IList<LorviViaShippingRate> LorviViaShippingRates { get; set; }

        public IList<SelectListItem> deliveryServices { get; set; }

        public bool userDeliveryAddressError { get; set; }

        public int DefaultDeliveryId { get; set; }

        public string Message { get; set; }

        public MessageStatus MessageStatus { get; set; }

        public bool IsUPSNewRate { get; set; }

        public OrderVatCalculation OrderVatCalculation { get; set; }

        /// <summary>
        /// Creates OrderVatCalculation up front so that its values can be read without a null
        /// check; the rate and service lists stay null.
        /// </summary>
        public DeliveryChargesModel()
        {
            this.OrderVatCalculation = new OrderVatCalculation();
        }

        /// <summary>
        /// Appends the text to Message and returns the same instance so that calls can be chained;
        /// null or empty input changes nothing. If Message is "A", WithErrorMessage("B") makes it
        /// "A&lt;/br&gt;B"; on an empty Message, the first text is stored alone.
        /// </summary>
        public DeliveryChargesModel WithErrorMessage(string errorMessage)
        {
            if (!string.IsNullOrEmpty(errorMessage))
                Message = Message + (string.IsNullOrEmpty(Message) ? errorMessage : ("</br>" + errorMessage));

            return this;
        }
    }

    public class OrderVatCalculation
    {
        public OrderVatCalculation()
        {
            VatValue = decimal.Zero;
            PaymentVatValue = decimal.Zero;
        }
        public decimal VatValue { get; set; }
        public string ErrorMessage { get; set; }
        public decimal PaymentVatValue { get; set; }
    }
}
