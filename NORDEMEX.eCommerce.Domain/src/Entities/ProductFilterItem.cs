/*
 * Join row tying one product detail to one filter item, each held as a nullable id and a
 * navigation reference, with an optional timestamp.
 */
using System;
using NORDEMEX.Common.Domain;
namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductFilterItem : Entity
    {
        #region Public Properties

        public virtual int? ProductDetailId { get; set; }

        public virtual int? FilterItemId { get; set; }

        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual ProductDetail ProductDetail { get; set; }

        public virtual FilterItem FilterItem { get; set; }

        #endregion
    }
}
