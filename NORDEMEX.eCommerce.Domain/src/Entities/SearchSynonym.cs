using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This represents the SearchSynonyms entity.
    /// </summary>
    public class SearchSynonym : Entity
    {
        /// <summary>
        /// Gets or sets the Search Term.
        /// </summary>
        /// <value>
        /// The Search Term.
        /// </value>
        public virtual string SearchTerm { get; set; }

        /// <summary>
        /// Gets or sets the id of the Redirect Url.
        /// </summary>
        /// <value>
        /// The id of the Redirect Url.
        /// </value>
        public virtual int RedirectUrlId { get; set; }

        /// <summary>
        /// Gets or sets the results count.
        /// </summary>
        /// <value>
        /// The results count.
        /// </value>
        public virtual int ResultsCount { get; set; }

        /// <summary>
        /// Gets or sets the usage count.
        /// </summary>
        /// <value>
        /// The usage count.
        /// </value>
        public virtual int UsageCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="SearchSynonym"/> is active.
        /// </summary>
        /// <value>
        /// <c>true</c> if active; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the date time stamp.
        /// </summary>
        /// <value>
        /// The date time stamp.
        /// </value>
        public virtual DateTime? DateTimeStamp { get; set; }


        #region Navigation Property

        /// <summary>
        /// Gets or sets the redirect URL.
        /// </summary>
        /// <value>
        /// The redirect URL.
        /// </value>
        public virtual RedirectUrl RedirectUrl { get; set; }

        #endregion
    }
}
