using System.Collections.Generic;

using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This entity represents the Tag Master.
    /// </summary>
    /// <seealso cref="NORDEMEX.Common.Domain.Entity" />
    public class TagMaster : Entity
    {
        #region Constructors
        /// <summary>
        /// Both collections are created here, so tags can be attached to posts and URLs on a new
        /// instance without null checks.
        /// </summary>
        public TagMaster()
        {
            this.TagDetail = new List<TagDetail>();
            this.UrlLookup = new List<UrlLookup>();
        }
        #endregion

        /// <summary>
        /// Gets or sets the tag title.
        /// </summary>
        /// <value>
        /// The tag title.
        /// </value>
        public string TagTitle { get; set; }

        /// <summary>
        /// Gets or sets the tag details.
        /// </summary>
        /// <value>
        /// The tag details.
        /// </value>
        #region Navigational Property
        public virtual IList<TagDetail> TagDetail { get; set; }
        /// <summary>
        /// UrlLookup rows reach a tag through their own TagMaster navigation.
        /// </summary>
        public virtual IList<UrlLookup> UrlLookup { get; set; }
        #endregion
    }

}
