/*
 * Pairs a Name with a LastDateTime, a simple keyed timestamp record.
 */
using System;
using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// IntegrationControl entity
    /// </summary>
    public class IntegrationControl : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        #endregion

        #region public properties
        public virtual string Name { get; set; }

        /// <summary>
        /// LastDateTime is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public virtual DateTime LastDateTime { get; set; }


        #endregion

    }
}
