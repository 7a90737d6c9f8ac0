/*
 * Holds one dated exchange rate for a currency: CurrencyId and RateDate identify the rate, and the
 * Currency navigation gives the parent record.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// CurrencyRate entity
    /// </summary>
    public class CurrencyRate : NORDEMEX.Common.Domain.Entity
    {
        #region constructors
        #endregion

        #region public properties

        public virtual Int32 CurrencyId { get; set; }

        public virtual DateTime RateDate { get; set; }

        /// <summary>
        /// Decimal keeps the rate exact in base ten, so multiplying amounts by it adds no binary
        /// rounding error.
        /// </summary>
        public virtual decimal ExchangeRate { get; set; }


        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public virtual DateTime DateTimeStamp { get; set; }

        #endregion

        #region parent properties
        public virtual Currency Currency { get; set; }

        #endregion

    }
}
