using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using NORDEMEX.Common.Domain;


namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    ///   Represents PostCode group line for a group
    ///   </summary>
    [Table("PostCodeGroupLine")]
    public class PostCodeGroupLine : Entity
    {
        /// <summary>
        ///   Gets or sets FromPostCode
        ///   </summary>
        [Column("FromPostCode")]
        public virtual string FromPostCode { get; set; }

        /// <summary>
        ///   Gets or sets ToPostCode
        ///   </summary>
        [Column("ToPostCode")]
        public virtual string ToPostCode { get; set; }

        /// <summary>
        ///   Gets or sets PostCodeGroupId
        ///   </summary>
        [Column("PostCodeGroupId")]
        public virtual int PostCodeGroupId { get; set; }

        /// <summary>
        ///   Gets or sets NoExtraDaysRequiredForDelivery
        ///   </summary>
        [Column("NoExtraDaysRequiredForDelivery")]
        public virtual int NoExtraDaysRequiredForDelivery { get; set; }

        /// <summary>
        ///   Gets or sets DateTimeStamp
        ///   </summary>
        [Column("DateTimeStamp")]
        public virtual DateTime DateTimeStamp { get; set; }

        /// <summary>
        ///   Gets or sets PostCodeGroup
        ///   </summary>
        public virtual AllPostCodeGroup PostCodeGroup { get; set; }
    }
}
