using System;
using System.Collections.Generic;
using NORDEMEX.Common.Domain;
using NORDEMEX.eCommerce.Domain.Enums;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    #region Defalut Class

    /// <summary>
    /// Loyalty (Data Exchange System) entity
    /// </summary>
    public class DataExchange : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        /// <summary>
        /// Initializes the Class
        /// </summary>
        public DataExchange()
        {
            // Both lists start empty, so audits and messages can be added without a null check.
            DataExchangeAudits = new List<DataExchangeAudit>();
            DataExchangeMessages = new List<DataExchangeMessage>();
        }

        #endregion

        #region public properties
        /// <summary>
        ///Foreign Key to the Service Configuration.
        /// </summary>
        public virtual int ServiceConfigurationId { get; set; }

        /// <summary>
        /// Determines the status of a Data Exchange Item.
        /// </summary>
        public virtual DataExchangeStatusType Status { get; set; }

        /// <summary>
        /// The Order Identifier. This will ONLY be allocated to an OrderHeader as way of confirmation that the ecommerce platform is aware of the Order..
        /// </summary>
        public virtual int? OrderId { get; set; }

        /// <summary>
        /// Hold the number of attempts at a task. Can also be used to record the contact attempts on web service communication.
        /// </summary>
        public virtual int FailedAttempts { get; set; }

        /// <summary>
        /// The last time a Record was last updated by the corresponding web service.
        /// </summary>
        public virtual DateTime? LastUpdateTimeStamp { get; set; }

        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }
        /// <summary>
        /// These counts are nullable and not virtual, unlike the rest of the type. Null means no
        /// count was recorded, which is not the same as zero.
        /// </summary>
        public int? Added { get; set; }
        public int? Updated { get; set; }
        public int? Deleted { get; set; }
        public int? Failed { get; set; }

        /// <summary>
        /// Reference/SKU for Brochure
        /// </summary>
        public virtual string SkuCode { get; set; }
        #endregion

        #region parent properties
        
        /// <summary>
        /// Navigation property
        /// </summary>
        public virtual UserOrderHistoryHeaderDetail UserOrderHistoryHeaderDetail { get; set; }

        /// <summary>
        /// Navigation for ServiceConfigurationId. That key is a non-nullable int, so every exchange
        /// names a configuration.
        /// </summary>
        public virtual ServiceConfiguration ServiceConfiguration { get; set; }

        #endregion

        #region collection properties
        /// <summary>
        /// Declared as List rather than IList, unlike most entities here. Changing the type would
        /// break callers that use List-only members.
        /// </summary>
        public virtual List<DataExchangeAudit> DataExchangeAudits { get; set; }
        public virtual List<DataExchangeMessage> DataExchangeMessages { get; set; }
        #endregion
    }

    #endregion

    #region Data Exchange Audit
    /// <summary>
    /// DataExchangeAudit entity - auditing messages between 3rd party Loyalty (Data Exchange System)
    /// </summary>
    public class DataExchangeAudit : NORDEMEX.Common.Domain.Entity
    {
        #region public properties

        /// <summary>
        /// Foreign key to the Loyalty (Data Exchange System) DataExchange table.
        /// </summary>
        public virtual int DataExchangeId { get; set; }

        /// <summary>
        /// The Message to be logged in the Audit for a given DataExchange task.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public virtual string AuditMessage { get; set; }
        
        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        #endregion

        #region parent properties

        /// <summary>
        /// Navigation for DataExchangeId. AuditMessage above carries Required, so DataAnnotations
        /// validation rejects an audit whose message is null, empty or whitespace.
        /// </summary>
        public virtual DataExchange DataExchange { get; set; }

        #endregion
    }

    #endregion
}
