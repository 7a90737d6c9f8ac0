/*
 * Holds one set of store-wide settings: a node key and database name, an optional default currency
 * and country, default media and ribbon text, visibility group defaults, and unit names for
 * volume, weight and dimensions. It has no constructor and no collections.
 */
using NORDEMEX.Common.Domain;
using System;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    public class ECommerceControl : Entity
    {
        public virtual string NodeKey { get; set; }
        public virtual string DatabaseName { get; set; }
        /// <summary>
        /// Nullable ids sit beside the Currency and Country references. The class does not keep an
        /// id and its reference in step, so setting one leaves the other unchanged.
        /// </summary>
        public virtual int? CurrencyId { get; set; }
        public virtual int? CountryId { get; set; }
        public virtual string BOCloningProduct { get; set; }
        public virtual DateTime DateTimeStamp { get; set; }
        public virtual int DefaultMediaId { get; set; }
        public virtual string DefaultCSSRibbonText { get; set; }
        public virtual bool IsCreateBrand { get; set; }
        public virtual bool EnabledSalesScoreforProducts { get; set; }
        public virtual int CustomerDefaultVisibilityGroupId { get; set; }
        public virtual int ProductDefaultVisibilityGroupId { get; set; }
        public virtual string VolumeUnit { get; set; }
        public virtual string WeightUnit { get; set; }
        public virtual string HeightUnit { get; set; }
        public virtual string WidthUnit { get; set; }
        public virtual string LengthUnit { get; set; }

        public virtual Currency Currency { get; set; }
        public virtual Country Country { get; set; }
    }
}
