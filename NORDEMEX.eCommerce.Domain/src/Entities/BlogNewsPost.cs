/*
 * Represents a blog or news post with its text, author, language, category, media and tags, and
 * the tag details, comments and URL lookups attached to it. The constructor starts all three lists
 * empty.
 */
namespace NORDEMEX.eCommerce.Domain.Entities
{
    using System;
    using System.Collections.Generic;

    using NORDEMEX.Common.Domain;

    public class BlogNewsPost : Entity 
    {
        public BlogNewsPost()
        {
            TagDetail = new List<TagDetail>();
            BlogComment = new List<BlogComment>();
            UrlLookup = new List<UrlLookup>();
        }

        public String Title { get; set; }
        public String Description { get; set; }
        public String Content { get; set; }
        /// <summary>
        /// PublishedOn is a bool, not a date; the only date kept here is the nullable CreatedDate.
        /// </summary>
        public Boolean PublishedOn { get; set; }
        public Int32? AuthorId { get; set; }
        public Int32? LanguageId { get; set; }
        public Boolean IsActive { get; set; }
        /// <summary>
        /// Tags is a single string kept alongside the TagDetail list; this class does not keep the
        /// two consistent.
        /// </summary>
        public String Tags { get; set; }
        public Int32? CategoryId { get; set; }
        public Int32? MediaId { get; set; }
        public String DocumentType { get; set; }
        public DateTime? CreatedDate { get; set; }

        public virtual User Users { get; set; }
        public virtual MenuBuilder Categories { get; set; }
        public virtual MediaLibrary MediaLibraries { get; set; }
        public virtual IList<TagDetail> TagDetail { get; set; }
        public virtual IList<BlogComment> BlogComment { get; set; }
        public virtual IList<UrlLookup> UrlLookup { get; set; }

    }
}
