/*
 * Holds a warehouse's code and postal address, an optional country given both as CountryId and as
 * a Country reference, and the basket lines and order history lines tied to it.
 */
using NORDEMEX.eCommerce.Domain.Enums;
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{

    public class WareHouse : Common.Domain.Entity
    {
        /// <summary>
        /// The two line lists start empty, so callers can add to them without a null check.
        /// </summary>
        public WareHouse()
        {
            UserOrderBasketLines = new List<UserOrderBasketLine>();
            UserOrderHistoryLines = new List<UserOrderHistoryLineDetail>();
        }
        public virtual string WareHouseCode
        {
            get;
            set;
        }
        public virtual string Address1
        {
            get;
            set;
        }
        public virtual string Address2
        {
            get;
            set;
        }
        public virtual string Address3
        {
            get;
            set;
        }
        public virtual string Town
        {
            get;
            set;
        }
        public virtual string County
        {
            get;
            set;
        }
        public virtual string PostCode
        {
            get;
            set;
        }
        public virtual int? CountryId
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the timestamps of the other entities in this set, DateTimeStamp is nullable, so a
        /// warehouse may have none.
        /// </summary>
        public virtual DateTime? DateTimeStamp
        {
            get;
            set;
        }

        public virtual Country Country
        {
            get;
            set;
        }

        public virtual IList<UserOrderBasketLine> UserOrderBasketLines
        {
            get;
            set;
        }
        /// <summary>
        /// Named UserOrderHistoryLines, but its items are of type UserOrderHistoryLineDetail.
        /// </summary>
        public virtual IList<UserOrderHistoryLineDetail> UserOrderHistoryLines
        {
            get;
            set;
        }
    }
}
