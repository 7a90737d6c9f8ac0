/*
 * Maps the ECommerceControl entity to the ECommerce_Control table with the Entity Framework 6
 * fluent API. The constructor applies every rule, and the rules take effect once an instance is
 * added to a model builder's configurations. The Id key is stored in a column named ControlId.
 * Text properties marked IsUnicode(false) become varchar rather than nvarchar columns.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ECommerceControlConfiguration : EntityTypeConfiguration<ECommerceControl>
    {
        public ECommerceControlConfiguration()
        {
            // Primary Key
            this.HasKey(x => x.Id);

            // Properties

            this.Property(x => x.Id)
                .HasColumnName("ControlId");
                

            this.Property(x => x.NodeKey).IsUnicode(false);

            this.Property(x => x.DatabaseName).IsUnicode(false);

            this.Property(x => x.CurrencyId);

            this.Property(x => x.CountryId);

            this.Property(x => x.BOCloningProduct).IsUnicode(false);

            this.Property(x => x.DateTimeStamp);
            this.Property(x => x.IsCreateBrand);
            this.Property(x => x.EnabledSalesScoreforProducts);
            this.Property(x => x.CustomerDefaultVisibilityGroupId);
            this.Property(x => x.ProductDefaultVisibilityGroupId);
            // The five unit columns hold non-Unicode text, while the properties above keep the
            // column types that convention gives them.
            this.Property(x => x.VolumeUnit).IsUnicode(false);
            this.Property(x => x.WeightUnit).IsUnicode(false);
            this.Property(x => x.HeightUnit).IsUnicode(false);
            this.Property(x => x.WidthUnit).IsUnicode(false);
            this.Property(x => x.LengthUnit).IsUnicode(false);

            // Table & Column Mappings
            this.ToTable("ECommerce_Control");
        }
    }
}
