/*
 * Maps ProductBuildOptionRules to Product_Build_Option_Rules, keyed by RuleId. The link to its
 * build through BuildId is declared in ProductBuildConfiguration.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class ProductBuildOptionRulesConfiguration : EntityTypeConfiguration<ProductBuildOptionRules>
    {
        public ProductBuildOptionRulesConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            Property(x => x.Id).HasColumnName("RuleId");
            Property(x => x.BuildId);
            // These three columns are mapped as plain properties. The mapping puts no structure on
            // what they contain.
            Property(x => x.WhenOptionIdsSelected);
            Property(x => x.ThenShowOptionIds);
            Property(x => x.ThenHideOptionIds);
            ToTable("Product_Build_Option_Rules");
        }
    }
}
