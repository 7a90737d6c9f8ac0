using System;
using System.Collections.Generic;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// PaymentProfileBO entity
    /// </summary>
    public class PaymentProfileBO : Entity
    {
        #region constructors

        /// <summary>
        /// Initializes the Class
        /// </summary>
        public PaymentProfileBO()
        {
            // Both lists start empty, so lines and users can be added straight away.
            PaymentProfileBOLines = new List<PaymentProfileBOLine>();
            Users = new List<User>();
        }

        #endregion

        #region public properties
        public virtual string PaymentProfileBOCode { get; set; }

        #endregion

        #region collection properties
        /// <summary>
        /// Collection of all the PaymentProfileBOLines
        /// </summary>
        public virtual IList<PaymentProfileBOLine> PaymentProfileBOLines { get; set; }

        /// <summary>
        /// Collection of all the Cms User
        /// </summary>
        public virtual IList<User> Users { get; set; }

        #endregion
    }

    /// <summary>
    /// PaymentProfileBOLine entity
    /// </summary>
    public class PaymentProfileBOLine : NORDEMEX.Common.Domain.Entity
    {
        #region constructors
        #endregion

        #region public properties
        /// <summary>
        /// Nullable key to the owning PaymentProfileBO, so a line can exist with no profile. When
        /// both are set, it should match the PaymentProfileBO navigation below.
        /// </summary>
        public virtual Nullable<int> PaymentProfileBOID { get; set; }

        /// <summary>
        /// Nullable key for the AllPaymentMethod navigation below.
        /// </summary>
        public virtual Nullable<int> PaymentMethodID { get; set; }

        /// <summary>
        /// Held as text, not bool, so check which values are stored before testing it.
        /// </summary>
        public virtual string DefaultPaymentMethod { get; set; }

        #endregion

        #region parent properties
        /// <summary>
        /// PaymentProfileBO to which this PaymentProfileBOLine belongs
        /// </summary>
        public virtual PaymentProfileBO PaymentProfileBO { get; set; }

        /// <summary>
        /// AllPaymentMethod to which this PaymentProfileBOLine belongs
        /// </summary>
        public virtual AllPaymentMethod AllPaymentMethod { get; set; }

        #endregion

        #region collection properties
        #endregion
    }
}
