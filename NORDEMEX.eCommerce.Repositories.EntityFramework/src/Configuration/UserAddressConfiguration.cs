/*
 * Maps UserAddress to the User_Addresses table, with the Id key stored in a column named
 * AddressId. It declares the relationships that let one address act as the billing or delivery
 * address of basket and order-history headers, and as a reseller address. Address lines, town,
 * county, post code and delivery code are stored as varchar.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UserAddressConfiguration : EntityTypeConfiguration<UserAddress>
    {
        public UserAddressConfiguration()
        {
            // Primary Key
            this.HasKey(x => x.Id);

            // Properties

            this.Property(x => x.Id)
                .HasColumnName("AddressId");


            this.Property(x => x.UserId);

            this.Property(x => x.DeliveryCode).IsUnicode(false);

            this.Property(x => x.UserAdd1).IsUnicode(false);

            this.Property(x => x.UserAdd2).IsUnicode(false);

            this.Property(x => x.UserAdd3).IsUnicode(false);

            this.Property(x => x.UserTown).IsUnicode(false);

            this.Property(x => x.UserCounty).IsUnicode(false);

            this.Property(x => x.UserPostCode).IsUnicode(false);

            this.Property(x => x.PostCodeId);

            this.Property(x => x.CountryId);

            this.Property(x => x.DateTimeStamp);

            this.Property(x => x.LocationId);
            this.Property(x => x.AreaCodeId);

            this.Property(x => x.DeliveryServiceId);

            this.Property(x => x.DefaultShipTo);

            // HasMaxLength(250) caps the ship-to company, contact and telephone columns. With EF6
            // validation on save, a longer value is rejected before it is written.
            this.Property(x => x.ShipToCompany)
                .HasMaxLength(250);

            this.Property(x => x.ShipToContact)
                .HasMaxLength(250);

            this.Property(x => x.ShipToTelephone)
                .HasMaxLength(250);

            this.Property(x => x.ShipToAddressActive);

            // The mobile, e-mail and proof-of-delivery properties carry no length or Unicode
            // setting, so they keep EF's default mapping for their types.
            this.Property(x => x.ShipToMobileNo);

            this.Property(x => x.ShipToEmailAddress);

            this.Property(x => x.ProofOfDeliveryNotifcationEmailAddress);

            // Table & Column Mappings
            this.ToTable("User_Addresses");
            // Basket and order-history headers each hold two keys into this table, BillAddressId
            // and DeliveryAddressId. Each role therefore gets its own collection and navigation
            // pair, so EF can tell the roles apart. All of them are optional, so each key column
            // is nullable.
            this.HasMany(x => x.BillToUserOrderBasketHeaderDetails)
                        .WithOptional(x => x.BillAddress)
                        .HasForeignKey(x => x.BillAddressId);

            this.HasMany(x => x.DeliverToUserOrderBasketHeaderDetails)
                        .WithOptional(x => x.DeliveryAddress)
                        .HasForeignKey(x => x.DeliveryAddressId);

            this.HasMany(x => x.BillToUserOrderHistoryHeaderDetail)
                        .WithOptional(x => x.BillingAddress)
                        .HasForeignKey(x => x.BillAddressId);

            this.HasMany(x => x.DeliverToUserOrderHistoryHeaderDetail)
                       .WithOptional(x => x.DeliveryAddress)
                       .HasForeignKey(x => x.DeliveryAddressId);
            
            this.HasMany(x => x.ResellerAddress)
                        .WithOptional(x => x.UserAddress)
                        .HasForeignKey(x => x.AddressId);
        }
    }
}
