/*
 * Maps WebContent to the WebContent table, keyed by Id stored as WebContentId, and relates it
 * one-to-many to language descriptions, SEO details and abandon emails. The scalar properties keep
 * convention column names, so the underscored Email_ fields and DeliveryAddrees map to columns
 * spelled exactly the same way.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class WebContentConfiguration : EntityTypeConfiguration<WebContent>
    {
        public WebContentConfiguration()
        {
            //primary keys
            this.HasKey(x => x.Id);

            //Table & Column Mappings
            this.Property(x => x.Id).HasColumnName("WebContentId");
            this.Property(x => x.ContentType);
            this.Property(x => x.Area);
            this.Property(x => x.ItemId);
            this.Property(x => x.Content);
            this.Property(x => x.Active);
            this.Property(x => x.BranchNumber);
            this.Property(x => x.ItemDescription);
            this.Property(x => x.ItemType);
            this.Property(x => x.SortOrder);
            this.Property(x => x.DocumentName);
            this.Property(x => x.CustomerTypeId);
            this.Property(x => x.Email_From);
            this.Property(x => x.Email_To);
            this.Property(x => x.Email_CC);
            this.Property(x => x.Email_BCC);
           this.Property(x => x.DeliveryAddrees);
            this.Property(x => x.OrderType);
           
            this.ToTable("WebContent");
            // Language descriptions point back through their EntityId foreign key. The link is
            // optional, so a description can exist without a WebContent, and SEO details follow
            // the same pattern on the next line.
            this.HasMany(c => c.LanguageDescriptions).WithOptional(l => l.WebContent).HasForeignKey(c => c.EntityId);
            this.HasMany(x => x.SEODetails).WithOptional(x => x.WebContent).HasForeignKey(x => x.EntityId);
            // Each abandon email must reference a WebContent through EmailTemplateId, and its
            // navigation treats that WebContent as the email template.
            this.HasMany(x => x.AbandonEmails).WithRequired(x => x.AbandonEmailTemplate).HasForeignKey(x => x.EmailTemplateId);
        }
    }
}
