#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// BlogNewsPost Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class BlogNewsPostConfiguration : EntityTypeConfiguration<BlogNewsPost>
    {
        #region Constructor

        /// <summary>
        /// BlogNewsPost Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public BlogNewsPostConfiguration()
        {
            // Add properties
            this.HasKey(x => x.Id);

            // The key property Id maps to the ContentId column, which also names the foreign key
            // used by tag details.
            this.Property(x => x.Id).HasColumnName("ContentId");

            this.Property(x => x.Title);

            this.Property(x => x.Description);

            this.Property(x => x.Content);

            this.Property(x => x.PublishedOn);

            this.Property(x => x.AuthorId);

            this.Property(x => x.LanguageId);

            this.Property(x => x.IsActive);

            this.Property(x => x.Tags);

            this.Property(x => x.CategoryId);

            this.Property(x => x.MediaId);

            this.Property(x => x.CreatedDate);

            this.Property(x => x.DocumentType);

            this.ToTable("BlogNewsPost");

            // Add relationship
            this.HasMany(x => x.TagDetail)
                .WithOptional(x => x.BlogNewsPost)
                .HasForeignKey(x => x.ContentId);

            // A comment's ReferenceId points at a post, but the link is optional, so a comment can
            // exist without a post.
            this.HasMany(x => x.BlogComment)
                .WithOptional(x => x.BlogNewsPost)
                .HasForeignKey(x => x.ReferenceId);

            // URL lookups require a post: EntityId must match an existing ContentId.
            this.HasMany(x => x.UrlLookup)
               .WithRequired(x => x.BlogNewsPost)
               .HasForeignKey(x => x.EntityId);
        }
        #endregion Constructor
    }
}
