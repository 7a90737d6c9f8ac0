using System;
using System.Collections.Generic;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Entity - Service Configuration 
    /// </summary>
    public class ServiceConfiguration: Entity
    {
        /// <summary>
        /// DataExchanges is created here, so a new configuration starts with an empty list, not
        /// null.
        /// </summary>
        public ServiceConfiguration()
        {
            this.DataExchanges = new List<DataExchange>();
        }


        /// <summary>
        /// Gets or sets the ServiceType.
        /// [enum] ServiceTypes
        /// </summary>
        public virtual string ServiceType { get; set; }

        /// <summary>
        /// Gets or sets the ServiceName.
        /// [string]
        /// </summary>
        public virtual string ServiceName { get; set; }

        /// <summary>
        /// Gets or sets the Enabled.
        /// [boolean][False,True][radio button][Enabled,Disabled]
        /// </summary>
        public virtual bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the PurgeNoOfDays.
        /// [int]
        /// </summary>
        public virtual int PurgeNoOfDays { get; set; }

        /// <summary>
        /// Gets or sets the UpdateDateTimeOnFailure.
        /// [int]
        /// </summary>
        public virtual int UpdateDateTimeOnFailure { get; set; }

        /// <summary>
        /// Gets or sets the DateTimeStamp.
        /// [datetime]
        /// </summary>
        public virtual DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the LatestServiceUpdateDateTimeStamp.
        /// [datetime]
        /// </summary>
        public virtual DateTime LatestServiceUpdateDateTimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the LoggingEnabled.
        /// [boolean][False,True][checkbox][Enabled,Disabled]
        /// </summary>
        public virtual bool LoggingEnabled { get; set; }

        /// <summary>
        /// Gets or sets the IntervalMinutes.
        /// [int]
        /// </summary>
        public virtual int IntervalMinutes { get; set; }

        /// <summary>
        /// IntervalHours is a string while IntervalMinutes is an int, so hours must be parsed
        /// before use.
        /// </summary>
        public virtual string IntervalHours { get; set; }

        /// <summary>
        /// Gets or sets the Flag.
        /// [varchar]
        /// </summary>
        public virtual string Flag { get; set; }

        public virtual List<DataExchange> DataExchanges { get; set; }
        /// <summary>
        /// Alert and AlertEmailAddress are independent fields; nothing here requires an address
        /// when Alert is true.
        /// </summary>
        public virtual bool Alert { get; set; }
        /// <summary>
        /// FetchRecordsByTypeFlag and LastUniqueId are not virtual, unlike the other properties.
        /// LastUniqueId is a string, so ordering on it is textual.
        /// </summary>
        public string FetchRecordsByTypeFlag { get; set; }
        public string LastUniqueId { get; set; }
        public virtual string AlertEmailAddress { get; set; }

    }
}
