/*
 * Maps the Account entity onto the Accounts table for Entity Framework 6 and declares one-to-many
 * links from an account to ten dependent entity types. All mapping runs in the constructor and
 * only describes the model, which EF reads when it builds it.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class AccountConfiguration : EntityTypeConfiguration<Account>
    {
        public AccountConfiguration()
        {
            HasKey(x => x.Id);

            // The entity's Id is stored in the AccountId column. Properties listed without options
            // keep their own names as column names, and EF conventions decide their types and
            // nullability.
            Property(x => x.Id).HasColumnName("AccountId");
            Property(x => x.Type);
            Property(x => x.AccountCode);
            Property(x => x.AccountName);
            Property(x => x.CreditHold);
            Property(x => x.CreditLimit);
            Property(x => x.DateTimeStamp);
            Property(x => x.PromoPassword);
            Property(x => x.PromoAuthorize);
            Property(x => x.PromoDefaultUserId);
            Property(x => x.PromoOverridePrice);
            Property(x => x.DefaultOrderType);
            Property(x => x.TradeplaceGLNCode);
            Property(x => x.TradeDefaultUserId);
            Property(x => x.TradeplaceCustomerId);
            Property(x => x.TradeplaceBrandId);

            ToTable("Accounts");

            // This link is required, so every CustomerTypeLink needs an account in CustomerId.
            // Cascade is turned off, so deleting an Account does not delete its links.
            HasMany<CustomerTypeLink>(x => x.CustomerTypeLinks)
                .WithRequired(x => x.Account)
                .HasForeignKey(x => x.CustomerId)
                .WillCascadeOnDelete(false);

            // WithOptional lets CustomerId be null, so a price pointer can exist with no account.
            // The same holds for each WithOptional link below.
            HasMany<PricePointer>(x => x.PricePointers)
                .WithOptional(x => x.Account)
                .HasForeignKey(x => x.CustomerId);

            HasMany<PromotionHeader>(x => x.PromotionHeaders)
                .WithOptional(x => x.Account)
                .HasForeignKey(x => x.CustomerId);

            // Required like the link above, but the foreign key is RepLink's DictionaryLookUpId.
            // Cascade is off here too.
            HasMany<RepLink>(x => x.RepLinks)
                .WithRequired(x => x.Account)
                .HasForeignKey(x => x.DictionaryLookUpId)
                .WillCascadeOnDelete(false);

            HasMany<User>(x => x.Users)
                .WithOptional(x => x.Account)
                .HasForeignKey(x => x.CustomerLookupId);

            // The two sides use different names: the AccountARCustomerBuyingSchemes collection and
            // the AccountARCustomer reference, joined on DictionaryARCustomerId.
            HasMany<UserBuyingScheme>(x => x.AccountARCustomerBuyingSchemes)
                .WithOptional(x => x.AccountARCustomer)
                .HasForeignKey(x => x.DictionaryARCustomerId);

            HasMany<Note>(x => x.Notes)
                .WithOptional(x => x.Account)
                .HasForeignKey(x => x.IdentityID);

            HasMany<Reseller>(x => x.Reseller)
                .WithOptional(x => x.Account)
                .HasForeignKey(x => x.AccountId);

            HasMany<ResellerAddress>(x => x.ResellerAddress)
                .WithOptional(x => x.Account)
                .HasForeignKey(x => x.AccountId);

            // Required, and cascade is left at EF's default for required links. Deleting an
            // Account therefore also deletes its CustomerPartNumbers.
            HasMany<CustomerPartNumber>(x => x.CustomerPartNumbers)
                .WithRequired(x => x.Account)
                .HasForeignKey(x => x.AccountId);
        }
    }
}
