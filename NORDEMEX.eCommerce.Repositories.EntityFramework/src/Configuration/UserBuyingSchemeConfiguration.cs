/*
 * Maps the UserBuyingScheme entity onto the User_BuyingSchemes table, keyed by Id, which is stored
 * in the BuyingSchemeId column.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UserBuyingSchemeConfiguration : EntityTypeConfiguration<Domain.Entities.UserBuyingScheme>
    {

        public UserBuyingSchemeConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("BuyingSchemeId");
            // Both dictionary ids keep their default mappings with no configured relationship, so
            // EF does not check them against any other table.
            this.Property(x => x.DictionaryARCustomerId);
            this.Property(x => x.DictionaryBuyingSchemeId);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("User_BuyingSchemes");

        }

    }
}
