#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// BlogComment Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class BlogCommentConfiguration : EntityTypeConfiguration<BlogComment>
    {
        #region Constructor

        /// <summary>
        /// BlogComment Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public BlogCommentConfiguration()
        {
            // Add property
            this.HasKey(x => x.Id);

            // The key property Id is read from and written to the CommentId column.
            this.Property(x => x.Id).HasColumnName("CommentId");

            this.Property(x => x.ReferenceId);

            this.Property(x => x.ReferenceType);

            // Comment text fields are non-Unicode, so characters outside the database code page
            // are not kept.
            this.Property(x => x.Title).IsUnicode(false);

            this.Property(x => x.Comment).IsUnicode(false);

            this.Property(x => x.Email).IsUnicode(false);

            this.Property(x => x.Name).IsUnicode(false);

            this.Property(x => x.CommentDate);

            this.Property(x => x.IsApproved);

            this.Property(x => x.Rating);

            this.Property(x => x.IsNotifySubsequentComments);

            this.Property(x => x.UserId);

            // The table is named BlogComment in the singular, unlike most tables here.
            this.ToTable("BlogComment");
        }
        #endregion Constructor
    }
}
