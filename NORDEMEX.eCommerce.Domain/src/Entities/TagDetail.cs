using NORDEMEX.Common.Domain;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// This entity represents the Tag Details.
    /// </summary>
    /// <seealso cref="NORDEMEX.Common.Domain.Entity" />
    /// <seealso cref="BlogNewsPost" />
    public class TagDetail : Entity
    {             
        /// <summary>
        /// Gets or sets the tag identifier.
        /// </summary>
        /// <value>
        /// The tag identifier.
        /// </value>
        public int? TagId { get; set; }

        /// <summary>
        /// Gets or sets the blog news identifier.
        /// </summary>
        /// <value>
        /// The blog news identifier.
        /// </value>
        public int? ContentId { get; set; }

        #region Navigation Property
        /// <summary>
        /// Gets or sets the blog news post.
        /// </summary>
        /// <value>
        /// The blog news post.
        /// </value>
        public virtual BlogNewsPost BlogNewsPost { get; set; }
        /// <summary>
        /// Join row between a TagMaster and a BlogNewsPost. TagId and ContentId are nullable, so
        /// either link may be absent; ContentId is the key that points at the post.
        /// </summary>
        public virtual TagMaster TagMaster { get; set; }
        #endregion
    }
}
