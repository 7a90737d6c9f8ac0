/*
 * Extends UserOrderHistoryHeaderDetail from the domain layer with further order-header fields:
 * identities and numbers, status, service dates, customer codes, payment and copy flags,
 * commission, delivery contact and three free references.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System;

namespace NORDEMEX.eCommerce.Integration.Services.Models
{
    public class SpecialOrderHistory : UserOrderHistoryHeaderDetail
    {
        public string OrderIdentity { get; set; }

        public string OrderDocNumber { get; set; }

        public string UserCode { get; set; }

        public string OrderNumber { get; set; }

        public decimal OrderTotal { get; set; }

        public string OrderStatusDesc { get; set; }

        public DateTime ServiceOrderDate { get; set; }

        /// <summary>
        /// ServiceOrderDate and ServiceInvoiceDate are non-nullable, while ExpectedDeliveryDate is
        /// nullable, so only the latter can be null when it is missing.
        /// </summary>
        public DateTime ServiceInvoiceDate { get; set; }

        public string ServiceCustomerCode { get; set; }

        /// <summary>
        /// CanCopy, IsCreditCardPayment and AmendHistory are plain flags with no logic here, and
        /// they default to false.
        /// </summary>
        public bool CanCopy { get; set; }

        public string OrderId { get; set; }

        public string OrderStatusNumber { get; set; }

        public string CustomerCode { get; set; }

        public bool IsCreditCardPayment { get; set; }

        public string NORDEMEXCustomerReference { get; set; }

        public int NoOfItems { get; set; }

        public bool AmendHistory { get; set; }

        public decimal Commission { get; set; }

        public DateTime? ExpectedDeliveryDate { get; set; }

        public string ShipToContact { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string CustomerOrderReference { get; set; }

        public string Reference1 { get; set; }

        public string Reference2 { get; set; }

        public string Reference3 { get; set; }
    }
}
