/*
 * Represents a comment on a blog or news post or on a product, with the commenter's details,
 * approval state, a rating and a choice to be notified of later comments.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;

    using NORDEMEX.Common.Domain;

    public class BlogComment : Entity
    {
        /// <summary>
        /// ReferenceId and ReferenceType together point at the commented item; ReferenceType is a
        /// bool, so only two kinds of target can be told apart.
        /// </summary>
        public Int32? ReferenceId { get; set; }
        public Boolean ReferenceType { get; set; }
        public String Title { get; set; }
        public String Comment { get; set; }
        public String Email { get; set; }
        public String Name { get; set; }
        public DateTime CommentDate { get; set; }
        public Boolean IsApproved { get; set; }
        public Int32 Rating { get; set; }
        public Boolean IsNotifySubsequentComments { get; set; }
        public Int32? UserId { get; set; }

        public virtual User Users { get; set; }
        public virtual BlogNewsPost BlogNewsPost { get; set; }
        public virtual ProductDetail ProductDetail { get; set; }
    }
}
