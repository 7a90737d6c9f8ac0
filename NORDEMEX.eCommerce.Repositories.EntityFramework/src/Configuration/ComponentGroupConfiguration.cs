#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// ComponentGroup Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class ComponentGroupConfiguration : EntityTypeConfiguration<ComponentGroup>
    {
        #region Constructor

        /// <summary>
        /// ComponentGroup Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public ComponentGroupConfiguration()
        {
            // table column mappings
            this.HasKey(x => x.Id);

            //Add properties
            this.Property(x => x.Id).HasColumnName("ABCGroupID");

            // Group text fields are non-Unicode (VARCHAR).
            this.Property(x => x.ABCGroup).IsUnicode(false);

            this.Property(x => x.ABCGroupDescription).IsUnicode(false);

            this.Property(x => x.ABCGroupType).IsUnicode(false);

            this.Property(x => x.DateTimeStamp);

            // Only columns and keys are mapped here; component groups have no navigation
            // properties.
            this.ToTable("All_ComponentGroups");
        } 
        #endregion Constructor
    }
}
