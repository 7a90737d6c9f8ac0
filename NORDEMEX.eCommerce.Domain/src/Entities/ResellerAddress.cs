using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Reseller Address
    /// </summary>
    public class ResellerAddress : NORDEMEX.Common.Domain.Entity
    {
        #region public properties

        /// <summary>
        /// ID of the account
        /// </summary>
        public virtual Nullable<int> AccountId { get; set; }
        /// <summary>
        /// ID of the address
        /// </summary>
        public virtual Nullable<int> AddressId { get; set; }
        
        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }
        
        #endregion

        #region parent properties

        /// <summary>
        /// User Address
        /// </summary>
        public virtual UserAddress UserAddress { get; set; }

        /// <summary>
        /// Account
        /// </summary>
        public virtual Account Account { get; set; }

        #endregion
    }
}
