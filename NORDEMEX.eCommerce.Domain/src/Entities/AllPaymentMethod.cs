/*
 * Describes one payment method with its codes, gateway and description, plus the payment profile
 * lines and order history header details that refer to it.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class AllPaymentMethod : Entity
    {
        /// <summary>
        /// Both lists start empty rather than null on a new instance, so callers can add to them
        /// straight away.
        /// </summary>
        public AllPaymentMethod()
        {
            PaymentProfileBOLines = new List<PaymentProfileBOLine>();
            UserOrderHistoryHeaderDetails = new List<UserOrderHistoryHeaderDetail>();
        }
        public virtual string PaymentMethodBOCode { get; set; }
        public virtual string PaymentGateway { get; set; }
        public virtual string PaymentMethodDescription { get; set; }
        public virtual string PaymentMethodBONum { get; set; }

        public virtual IList<PaymentProfileBOLine> PaymentProfileBOLines { get; set; }
        public virtual IList<UserOrderHistoryHeaderDetail> UserOrderHistoryHeaderDetails { get; set; }
    }
}
