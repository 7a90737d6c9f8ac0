/*
 * Maps ProductBuildOption to Product_Build_Options, keyed by the OptionId column. An option holds
 * its own price, code and display flags, plus the group id that ties it to
 * ProductBuildOptionGroup. It is the principal of two separate relationships to
 * ProductBuildOptionsSetting.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductBuildOptionConfiguration : EntityTypeConfiguration<ProductBuildOption>
    {
        public ProductBuildOptionConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            Property(x => x.Id).HasColumnName("OptionId");
            Property(x => x.Description);
            Property(x => x.Code);
            Property(x => x.Price);
            Property(x => x.OptionGroupId);
            Property(x => x.DateTimeStamp);
            // IsOptional marks SortOrder, EntityId, IsPriceIncluded, IsVisibleByDefault and
            // BOIdentity as nullable columns. This only works if those properties are of types
            // that can hold null.
            Property(x => x.SortOrder)
                .IsOptional();
            Property(x => x.EntityId)
                .IsOptional();
            Property(x => x.IsPriceIncluded)
                .IsOptional();
            Property(x => x.IsVisibleByDefault)
                .IsOptional();
            Property(x => x.BOIdentity)
                .IsOptional();
            // MediaId has no IsOptional call, so its nullability follows its property type.
            Property(x => x.MediaId);
            
            ToTable("Product_Build_Options");
                       
            // Two relationships link the same pair of entities. Here an option is the owner of a
            // setting through OptionId.
            HasMany(x => x.ProductBuildOptionsSettings)
                .WithRequired(x => x.ProductBuildOption)
                .HasForeignKey(x => x.OptionId);

            // Here an option is the associated side through AssociatedOptionId. Configuring both
            // pairs explicitly lets Entity Framework keep the two foreign keys apart.
            HasMany(x => x.AssociatedProductBuildOptionsSettings)
                .WithRequired(x => x.AssociatedProductBuildOption)
                .HasForeignKey(x => x.AssociatedOptionId);
        }
    }
}
