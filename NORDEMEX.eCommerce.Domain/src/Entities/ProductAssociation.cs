/*
 * Pairs two product details as a main product and an associated product, each held both as a
 * nullable id and as a navigation reference, with a free-text association type and an optional
 * timestamp.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ProductAssociation : Entity
    {
        #region Public Properties

        public virtual int? MainProductId { get; set; }

        public virtual int? AssociatedProductId { get; set; }

        public virtual DateTime? DateTimeStamp { get; set; }

        public virtual string AssociationType { get; set; }

        public virtual ProductDetail MainProduct { get; set; }

        public virtual ProductDetail AssociatedProduct { get; set; }

        #endregion
    }
}
