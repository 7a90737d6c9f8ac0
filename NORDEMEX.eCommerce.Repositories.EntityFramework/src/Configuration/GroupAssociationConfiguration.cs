/*
 * Maps the GroupAssociation entity onto the Group_Associations table, keyed by Id, which is stored
 * in the GroupAssociationId column.
 */
#region Using Directives


using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Utils;


#endregion


namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class GroupAssociationConfiguration : EntityTypeConfiguration<Domain.Entities.GroupAssociation>
    {

        public GroupAssociationConfiguration()
        {

            // Primary Key
            this.HasKey(x => x.Id);

            // Properties
            this.Property(x => x.Id)
                .HasColumnName("GroupAssociationId");
            // The group ids and the timestamp keep their default mappings. No relationship is
            // configured, so EF does not check that either id points at an existing row.
            this.Property(x => x.FromGroupId);
            this.Property(x => x.ToGroupId);
            this.Property(x => x.DateTimeStamp);
            // Relationship

            // Table & Column Mappings
            this.ToTable("Group_Associations");

        }

    }
}
