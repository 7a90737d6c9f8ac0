/*
 * Puts the CustomerType entity in the Customer_Type table and declares its one-to-many
 * relationship to CustomerTypeLink. CustomerTypeLinkConfiguration maps only columns, so this is
 * the one place that relationship is defined.
 */
using System.Data.Entity.ModelConfiguration;
using System.Linq.Expressions;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Define our schema using the EF Fluent API
    /// </summary>
    public class CustomerTypeConfiguration : EntityTypeConfiguration<CustomerType>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CustomerTypeConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("CustomerTypeId");
            this.Property(x => x.Code);
            this.Property(x => x.Description);
            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.PromotionGroup);
            this.Property(x => x.HomePageFeaturePanel1);
            this.Property(x => x.HomePageFeaturePanel2);
            this.Property(x => x.HomePageFeaturePanel3);
            this.Property(x => x.HomePageFeaturePanel4);
            this.Property(x => x.GroupType);

            this.ToTable("Customer_Type");

            // Every link must point at an existing customer type through CustomerTypeId. Cascade
            // delete is off, so deleting a customer type that still has links fails until those
            // links are removed.
            this.HasMany(x => x.CustomerTypeLinks).WithRequired(x => x.CustomerType)
                .HasForeignKey(x => x.CustomerTypeId)
                .WillCascadeOnDelete(false);
        }
    }
}
