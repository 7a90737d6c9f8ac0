using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    ///   Represents Reseller
    /// </summary>
    [Table("Reseller")]
    public class Reseller : Entity
    {
        /// <summary>
        ///   Gets or sets URL
        ///   </summary>
        [Column("URL")]
        public virtual string URL { get; set; }

        /// <summary>
        ///   Gets or sets Email
        ///   </summary>
        [Column("Email")]
        public virtual string Email { get; set; }

        /// <summary>
        ///   Gets or sets Phone Number
        ///   </summary>
        [Column("PhoneNumber")]
        public virtual string PhoneNumber { get; set; }

        /// <summary>
        ///   Gets or sets Region
        ///   </summary>
        [Column("Region")]
        public virtual string Region { get; set; }

        /// <summary>
        ///   Gets or sets AccountId
        ///   </summary>
        [Column("AccountId")]
        public virtual int? AccountId { get; set; }

        /// <summary>
        ///   Gets or sets MediaId
        ///   </summary>
        [Column("MediaId")]
        public virtual int? MediaId { get; set; }

        /// <summary>
        ///   Gets or sets Date and Time Stamp
        ///   </summary>
        [Column("DateTimeStamp")]
        public virtual DateTime DateTimeStamp { get; set; }

        /// <summary>
        /// MediaLibrary matches the nullable MediaId and Account matches AccountId, so either may
        /// be null.
        /// </summary>
        public virtual MediaLibrary MediaLibrary { get; set; }
        public virtual Account Account { get; set; }
    }

    /// <summary>
    /// Not an Entity, only a wrapper for a reseller list. The list is created in the constructor,
    /// so an empty result is an empty list, not null.
    /// </summary>
    public class ResellerResult
    {
        /// <summary>
        ///   Gets or sets All Resellers
        ///   </summary>
        public ResellerResult()
        {
            Resellers = new List<ResellerDetail>();
        }

        public List<ResellerDetail> Resellers { get; set; }
    }

    /// <summary>
    /// Not an Entity; a flat view joining account address fields with reseller fields. Latitude and
    /// Longitude are non-nullable decimals, so a missing position reads as 0, 0, which is also a
    /// real point on the map.
    /// </summary>
    public class ResellerDetail
    {
        public virtual string AccountName { get; set; }
        public virtual string URL { get; set; }
        public virtual string Email { get; set; }
        public virtual string PhoneNumber { get; set; }
        public virtual string AddressLine1 { get; set; }
        public virtual string AddressLine2 { get; set; }
        public virtual string AddressLine3 { get; set; }
        public virtual string Town { get; set; }
        public virtual string County { get; set; }
        public virtual string PostCode { get; set; }
        public virtual string Region { get; set; }
        public virtual decimal Latitude { get; set; }
        public virtual decimal Longitude { get; set; }
        public virtual String MediaPath { get; set; }
        public virtual String LocationId { get; set; }
        public virtual string LocationList { get; set; }
    }
}
