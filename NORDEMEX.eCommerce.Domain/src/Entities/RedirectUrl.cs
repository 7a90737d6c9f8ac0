using System;
using System.Collections.Generic;

using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// The Redirect Url entity.
    /// </summary>
    /// <seealso cref="Entity" />
    public class RedirectUrl: Entity
    {
        /// <summary>
        /// A redirect from OldUrl to NewUrl, optionally tied to an item through EntityName and
        /// EntityId. IsActive is bool?, so null is a third state; a filter such as IsActive == true
        /// skips those rows.
        /// </summary>
        public RedirectUrl()
        {
            // Created here so synonyms can be added to a new redirect before it is saved. Each
            // SearchSynonym points back through its RedirectUrlId.
            this.SearchSynonyms = new List<SearchSynonym>();
        } 
            /// <summary>
            /// Gets or sets the URL type.
            /// </summary>
            /// <value>
            /// The URL type.
            /// </value>
            public virtual int UrlTypeId { get; set; }

            /// <summary>
            /// Gets or sets the name of the entity.
            /// </summary>
            /// <value>
            /// The name of the entity.
            /// </value>
            public virtual string EntityName { get; set; }

            /// <summary>
            /// Gets or sets the id of the entity.
            /// </summary>
            /// <value>
            /// The id of the entity.
            /// </value>
            public virtual int? EntityId { get; set; }

            /// <summary>
            /// Gets or sets the redirect type id.
            /// </summary>
            /// <value>
            /// The redirect type id.
            /// </value>
            public virtual int? RedirectTypeId { get; set; }

            /// <summary>
            /// Gets or sets the old URL.
            /// </summary>
            /// <value>
            /// The old URL.
            /// </value>
            public virtual string OldUrl { get; set; }

            /// <summary>
            /// Gets or sets the new URL.
            /// </summary>
            /// <value>
            /// The new URL.
            /// </value>
            public virtual string NewUrl { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether this instance is active.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance is active; otherwise, <c>false</c>.
            /// </value>
            public virtual bool? IsActive { get; set; }

            /// <summary>
            /// Gets or sets the date time stamp.
            /// </summary>
            /// <value>
            /// The date time stamp.
            /// </value>
            public virtual DateTime? DateTimeStamp { get; set; }

            /// <summary>
            /// Gets or sets the search synonyms.
            /// </summary>
            /// <value>
            /// The search synonyms.
            /// </value>
            public virtual IList<SearchSynonym> SearchSynonyms { get; set; }
        }
    }
