/*
 * Maps ConfigurationOption to All_Configuration_Options and links it to product details through an
 * optional foreign key.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ConfigurationOptionConfiguration : EntityTypeConfiguration<ConfigurationOption>
    {
        public ConfigurationOptionConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);
            
            // WithOptional below makes ProductDetail.ConfigurationId nullable, so a product detail
            // may exist with no configuration option. The key column here shares that property's
            // name.
            Property(x => x.Id).HasColumnName("ConfigurationId");

            Property(x => x.ConfigurationDesc).IsUnicode(false);
            Property(x => x.DateTimeStamp);
        
            // Table & Column Mappings
            ToTable("All_Configuration_Options");

            // Relationships
            HasMany(x => x.ProductDetails).WithOptional(x => x.Configuration).HasForeignKey(x => x.ConfigurationId);

        }
	}
}
