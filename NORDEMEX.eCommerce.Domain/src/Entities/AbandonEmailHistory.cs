/*
 * Records one abandon e-mail attempt for an order: the OrderId, a bool Status, a message and a
 * timestamp, with the UserOrderBasketHeader reachable through its reference.
 */
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class AbandonEmailHistory : Common.Domain.Entity
    {
        public virtual int OrderId
        {
            get;
            set;
        }

        public virtual bool Status
        {
            get;
            set;
        }

        public virtual string Message
        {
            get;
            set;
        }

        public virtual DateTime DateTimeStamp
        {
            get;
            set;
        }


        public virtual UserOrderBasketHeader UserOrderBasketHeader
        {
            get;
            set;
        }
    }
}
