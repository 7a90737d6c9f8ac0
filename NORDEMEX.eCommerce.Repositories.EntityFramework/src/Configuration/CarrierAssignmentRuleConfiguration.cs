#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// CarrierAssignmentRule Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class CarrierAssignmentRuleConfiguration : EntityTypeConfiguration<CarrierAssignmentRule>
    {
        #region Constructor

        /// <summary>
        /// CarrierAssignmentRule Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public CarrierAssignmentRuleConfiguration()
        {
            // This mapping declares no relationships, so CarrierId is a plain column with no
            // navigation to a carrier.
            this.HasKey(x => x.Id);

            this.Property(x => x.Id).HasColumnName("CarrierAssignmentRuleId");

            this.Property(x => x.CriteriaSearchOrderNo);

            this.Property(x => x.Description);

            // Country and postcode group lists are plain columns, so their format is never checked
            // by this mapping.
            this.Property(x => x.IncludeCountries);

            this.Property(x => x.ExcludeCountries);

            this.Property(x => x.IncludePostCodeGroups);

            this.Property(x => x.ExcludePostCodeGroups);

            // The weight bounds use the default decimal precision, as no HasPrecision is set for
            // them.
            this.Property(x => x.FromWeight);

            this.Property(x => x.ToWeight);

            this.Property(x => x.CarrierId);

            this.Property(x => x.AvailableServices);

            this.Property(x => x.DateTimeStamp);

            // No schema prefix is given, so the table resolves under the default schema.
            this.ToTable("CarrierAssignmentRules");
        }
        #endregion Constructor
    }
}
