/*
 * Maps the AllService entity onto the dbo.Services table with Entity Framework's fluent API. The
 * key Id is stored in the ServiceId column. ServiceCode and Description are stored as non-Unicode
 * text, and the remaining scalar properties follow EF conventions. Four one-to-many relationships
 * link a service to delivery charges, user addresses, product services and delivery surcharges.
 */
#region Using Directives

using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

#endregion Using Directives // End of Header Using Directives

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// AllService Configuration Class
    /// Data type validation and mapping with database.
    /// It contains configuration for formatting and null values.
    /// It also contains configuration for navigation properties
    /// </summary>
    public class AllServiceConfiguration : EntityTypeConfiguration<AllService>
    {
        #region Constructor

        /// <summary>
        /// AllService Constructor. It takes member of 
        /// EntityTypeConfiguration class.
        /// </summary>
        public AllServiceConfiguration()
        {
            //// table column mappings
            this.HasKey(x => x.Id);

            // Add properties
            this.Property(x => x.Id).HasColumnName("ServiceId");

            // IsUnicode(false) gives a varchar column rather than nvarchar, so characters outside
            // the database code page cannot be stored; the length is left to convention.
            this.Property(x => x.ServiceCode).IsUnicode(false);

            this.Property(x => x.Description).IsUnicode(false);

            // Properties with no further settings take their column type and nullability from EF
            // conventions based on the CLR type.
            this.Property(x => x.OutofStock);

            this.Property(x => x.LeadTime);

            this.Property(x => x.DeliverMonFlag);

            this.Property(x => x.DeliverTueFlag);

            this.Property(x => x.DeliverWedFlag);

            this.Property(x => x.DeliverThurFlag);

            this.Property(x => x.DeliverFriFlag);

            this.Property(x => x.DeliverSatFlag);

            this.Property(x => x.DeliverSunFlag);

            this.Property(x => x.CutOffTime);

            this.Property(x => x.AllowFreeDelivery);

            this.Property(x => x.FreeDeliveryQualifyingValue);

            this.Property(x => x.CalculationType);

            this.Property(x => x.CustomerSpecific);

            this.Property(x => x.CustomerOverride);

            this.Property(x => x.ServiceBOId);

            this.Property(x => x.CarrierServiceCode);

            this.Property(x => x.CanShipSetting);

            this.Property(x => x.ShipAnyProduct);

            // The schema-qualified name is split by EF, so the table is Services in the dbo
            // schema.
            this.ToTable("dbo.Services");

            // Required relationship: every DeliveryCharge row must carry a ServiceId that matches
            // an existing service.
            this.HasMany(x => x.DeliveryCharges)
                .WithRequired(x => x.Services)
                .HasForeignKey(x => x.ServiceId);

            // Optional relationship: DeliveryServiceId can be null, meaning the address has no
            // delivery service chosen.
            this.HasMany(x => x.UserAddresses)
                .WithOptional(x => x.Service)
                .HasForeignKey(x => x.DeliveryServiceId);

            this.HasMany(x => x.ProductServices)
                .WithRequired(x => x.Service)
                .HasForeignKey(x => x.ServiceId);

            // DeliverySurcharge also has a required PostCodeGroupId from the post code group
            // mapping, so each surcharge row belongs to both a service and a post code group.
            this.HasMany(x => x.DeliverySurcharges)
                .WithRequired(x => x.Services)
                .HasForeignKey(x => x.ServiceId);
        }
        #endregion Constructor
    }
}
