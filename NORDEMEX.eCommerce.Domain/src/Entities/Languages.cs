/*
 * Describes a language by ISO code and name, whether it is supported and an optional media item.
 * It owns the list of LanguageDescription rows written in that language, which the constructor
 * starts empty.
 */
using System;
using NORDEMEX.Common.Domain;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// Languages entity
    /// </summary>
    public class Languages : NORDEMEX.Common.Domain.Entity
    {
        #region constructors

        public Languages()
        {
            LanguageDescription = new List<LanguageDescription>();
        }
        #endregion

        #region public properties

        public string LanguageISOCode { get; set; }

        public string Language { get; set; }

        /// <summary>
        /// Supported is nullable, so callers must handle null apart from false.
        /// </summary>
        public Nullable<bool> Supported { get; set; }

        /// <summary>
        /// MediaId is optional; MediaLibrary is the matching navigation.
        /// </summary>
        public Nullable<int> MediaId { get; set; }

        /// <summary>
        /// Stamp recording when the entity is created
        /// </summary>
        /// <exclude />
        public Nullable<DateTime> DateTimeStamp { get; set; }

        #endregion

        #region parent properties

        public virtual MediaLibrary MediaLibrary { get; set; }

        #endregion

        #region collection properties

        public virtual List<LanguageDescription> LanguageDescription { get; set; }

        #endregion
    }
}
