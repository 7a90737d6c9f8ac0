/*
 * Maps UserNewsLetterCategorys to the User_NewsLetterCategorys table, keyed by Id stored as
 * UserCategoryId.
 */
using System.Data.Entity.ModelConfiguration;

using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class UserNewsLetterCategoryConfiguration : EntityTypeConfiguration<UserNewsLetterCategorys>
    {
        public UserNewsLetterCategoryConfiguration()
        {
            this.HasKey(x => x.Id);
            this.Property(x => x.Id).HasColumnName("UserCategoryId");
            // UserId and TypeofGoodsId are plain scalar columns, and this class declares no
            // relationship for them.
            this.Property(x => x.UserId);
            this.Property(x => x.TypeofGoodsId);
            this.Property(x => x.DateTimeStamp);
            this.ToTable("User_NewsLetterCategorys");
        }
    }
}
