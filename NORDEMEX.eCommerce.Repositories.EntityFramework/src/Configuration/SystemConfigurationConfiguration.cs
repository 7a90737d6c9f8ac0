/*
 * Maps SystemConfiguration onto the System_Configuration table. Each row has a type, fifteen
 * numbered columns, category fields and a role. A row can be linked as the buying scheme of many
 * UserBuyingScheme rows.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class SystemConfigurationConfiguration : EntityTypeConfiguration<SystemConfiguration>
    {
        public SystemConfigurationConfiguration()
        {
            HasKey(x => x.Id);

            Property(x => x.Id).HasColumnName("SystemConfigID");
            Property(x => x.SystemConfigType);
            // The fifteen numbered columns have no names or types set here. Their meaning depends
            // on SystemConfigType, and their storage follows EF conventions.
            Property(x => x.SystemConfigColumn1);
            Property(x => x.SystemConfigColumn2);
            Property(x => x.SystemConfigColumn3);
            Property(x => x.SystemConfigColumn4);
            Property(x => x.SystemConfigColumn5);
            Property(x => x.SystemConfigColumn6);
            Property(x => x.SystemConfigColumn7);
            Property(x => x.SystemConfigColumn8);
            Property(x => x.SystemConfigColumn9);
            Property(x => x.SystemConfigColumn10);
            Property(x => x.SystemConfigColumn11);
            Property(x => x.SystemConfigColumn12);
            Property(x => x.SystemConfigColumn13);
            Property(x => x.SystemConfigColumn14);
            Property(x => x.SystemConfigColumn15);
            Property(x => x.Notes);
            // DateTimeStamp is the only property in these mappings marked required. EF's
            // validation and any generated schema treat it as non-null.
            Property(x => x.DateTimeStamp).IsRequired();
            Property(x => x.MainCategory);
            Property(x => x.SubCategory);
            Property(x => x.RoleId);

            ToTable("System_Configuration");

            // DictionaryBuyingSchemeId is optional, so a user buying scheme may have no
            // configuration row.
            HasMany<UserBuyingScheme>(x => x.DictionaryUserBuyingSchemes)
                .WithOptional(x => x.DictionaryBuyingScheme)
                .HasForeignKey(x => x.DictionaryBuyingSchemeId);
        }
    }
}
