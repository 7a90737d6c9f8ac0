/*
 * Places a product detail in the catalogue hierarchy through a sub-group, a group and a
 * type-of-goods entry, each held as a nullable id plus a navigation reference, with a string flag
 * marking a primary link.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductLink : Entity
    {
        #region Public Properties

        public virtual int? ProductDetailId { get; set; }

        public virtual int? SubGroupId { get; set; }

        public virtual int? GroupId { get; set; }

        public virtual int? TypeofGoodsId { get; set; }

        public virtual string ProductLinkPrimaryRecordFlag { get; set; }

        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        public virtual SubGroup SubGroup { get; set; }

        public virtual Group Group { get; set; }

        public virtual TypeofGood TypeofGoods { get; set; }

        #endregion
    }
}
