/*
 * Maps the User entity onto the Users table for Entity Framework 6 Code First. It sets the key and
 * its column name, the column storage for individual properties, and the one-to-many relationships
 * in which User is the principal. These rules take effect only once an instance is added to a
 * model builder's configurations before the model is built.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UserConfiguration : EntityTypeConfiguration<User>
    {
        public UserConfiguration()
        {
            // Id is the primary key but is stored in the UserId column, so raw SQL against Users
            // must use UserId.
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("UserId");

            // IsUnicode(false) stores these strings as non-Unicode varchar columns instead of
            // nvarchar.
            Property(x => x.UserName).IsUnicode(false);
            Property(x => x.UserEmailAddress).IsUnicode(false);
            Property(x => x.UserCompanyName).IsUnicode(false);

            Property(x => x.PaymentProfileBOID);

            Property(x => x.CurrencyId);
            Property(x => x.CountryId);
            Property(x => x.CustomerLookupId);

            Property(x => x.UserTypeFlag).IsUnicode(false);

            Property(x => x.DateTimeStamp);

            Property(x => x.UserTelephone).IsUnicode(false);

            // Stored as decimal(28,2), so the column keeps two decimal places.
            Property(x => x.ShippingCharge).HasPrecision(28, 2);

            // Fixed-length and non-Unicode, which maps to a char column padded to its declared
            // length.
            Property(x => x.FreeDeliveryFlag).IsFixedLength().IsUnicode(false);

            Property(x => x.UserFullName).IsUnicode(false);

            Property(x => x.InActive).IsFixedLength().IsUnicode(false);

            Property(x => x.BOUserId);

            Property(x => x.DateNewsOptIn);

            Property(x => x.FirstName);
            Property(x => x.LastName);
            Property(x => x.PaymentGatewayProfileID);

            Property(x => x.MediaId);

            ToTable("Users");

            // Each link requires a user, and cascade delete is off, so deleting a User that still
            // has links fails at the database.
            HasMany(x => x.RepLinks).WithRequired(x => x.User).HasForeignKey(x => x.UserId).WillCascadeOnDelete(false);
            
            // These required relationships set no cascade option and follow the model's
            // conventions. The WithOptional ones use nullable foreign keys, so those rows can
            // exist without a user.
            HasMany(x => x.MyFavorites).WithRequired(x => x.Users).HasForeignKey(x=>x.UserId);
            HasMany(x => x.BlogNewsPost).WithOptional(x => x.Users).HasForeignKey(x => x.AuthorId);
            HasMany(x => x.BlogComment).WithOptional(x => x.Users).HasForeignKey(x => x.UserId);
            HasMany(x => x.UserNewsLetterCategory).WithRequired(x => x.User).HasForeignKey(x => x.UserId);
            HasMany(x => x.PromotionVouchers).WithRequired(x => x.User).HasForeignKey(x => x.UserId);
            HasMany(x => x.Notes).WithOptional(x => x.User).HasForeignKey(x => x.IdentityID);
            HasMany(x => x.StoreCredits).WithOptional(x => x.User).HasForeignKey(x => x.UserId);
            HasMany(x => x.CustomerCards).WithRequired(x => x.Users).HasForeignKey(x => x.UserId);
            // Order headers point to the user who entered them through the nullable EnteredBy
            // column.
            HasMany(x => x.EnteredByUserOrderBasketHeaderDetails).WithOptional(x => x.EnteredByUser).HasForeignKey(x => x.EnteredBy);
            HasMany(x => x.EnteredByUserOrderHistoryHeaderDetails).WithOptional(x => x.EnteredByUser).HasForeignKey(x => x.EnteredBy);
        }
    }
}
