using System;
using System.ComponentModel.DataAnnotations.Schema;
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This entity holds the Store Credit information. It is used for both Adjustments and Refunds.
    /// </summary>
    public class StoreCredit : Entity
    {
        /// <summary>
        /// One row per credit movement. Amount and CreditBalance are decimal?, so null differs from
        /// zero and sums must treat null explicitly. CreditBalance is not computed from Amount
        /// here, so whatever writes a row must set a balance consistent with earlier rows. OrderId
        /// is nullable because not every movement belongs to an order.
        /// </summary>
        public StoreCredit()
        {

        }

        /// <summary>
        /// Gets or sets the UserId.
        /// </summary>
        /// <value>The UserId.</value>
        public int? UserId { get; set; }

        /// <summary>
        /// Gets or sets the TransactionType.
        /// </summary>
        /// <value>The TransactionType.</value>
        public string TransactionType { get; set; }

        /// <summary>
        /// Gets or sets the Amount.
        /// </summary>
        /// <value>The Amount.</value>
        public decimal? Amount { get; set; }

        /// <summary>
        /// Gets or sets the CreditBalance.
        /// </summary>
        /// <value>The CreditBalance.</value>
        public decimal? CreditBalance { get; set; }

        /// <summary>
        /// Gets or sets the OrderId.
        /// </summary>
        /// <value>The OrderId.</value>
        public Nullable<int> OrderId { get; set; }

        /// <summary>
        /// Gets or sets the Note.
        /// </summary>
        /// <value>The Note.</value>
        public string Note { get; set; }

        /// <summary>
        /// Gets or sets the DateTimeStamp.
        /// </summary>
        /// <value>The DateTimeStamp.</value>
        public DateTime? DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the User.
        /// </summary>
        /// <value>The User.</value>
        public virtual User User { get; set; }

        /// <summary>
        /// Gets or sets the Order.
        /// </summary>
        /// <value>The Order.</value>
        public virtual UserOrderHistoryHeaderDetail Order { get; set; }
    }
}
