/*
 * Stores a voucher code tied to a promotion header and a user, with two use-limit counts, an
 * optional sample-order flag and a timestamp. The constructor starts the basket-header and
 * order-history lists empty, so both are non-null on a new instance.
 */
using System;
using System.Collections.Generic;

using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class PromotionVoucher : Entity
    {
        public PromotionVoucher()
        {
            this.UserOrderBasketHeaders = new List<UserOrderBasketHeader>();
            this.UserOrderHistoryHeaderDetails = new List<UserOrderHistoryHeaderDetail>();
        }

        public virtual string Voucher_Code { get; set; }
        public virtual int PromotionHeaderId { get; set; }        
        public virtual int MaxUses_Voucher { get; set; }
        public virtual int MaxUses_Customer { get; set; }
        public virtual int UserId { get; set; }
        /// <summary>
        /// SampleOrder is nullable, so null is a third state beside true and false.
        /// </summary>
        public virtual bool? SampleOrder { get; set; }
        public DateTime DateTimeStamp { get; set; }

        public virtual PromotionHeader PromotionHeader { get; set; }
        public virtual User User { get; set; }
        public virtual List<UserOrderBasketHeader> UserOrderBasketHeaders { get; set; }
        public virtual List<UserOrderHistoryHeaderDetail> UserOrderHistoryHeaderDetails { get; set; }


    }
}
