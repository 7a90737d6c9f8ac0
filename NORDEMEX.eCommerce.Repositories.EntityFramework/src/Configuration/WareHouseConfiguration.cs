using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    /// <summary>
    /// Maps WareHouse to WareHouses; basket lines and order history lines may name a warehouse.
    /// </summary>
    public class WareHouseConfiguration : EntityTypeConfiguration<WareHouse>
    {
        public WareHouseConfiguration()
        {
            #region Table & Column Mappings
            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("WareHouseId");
            // Code and address columns are non-Unicode, so addresses are stored as varchar.
            Property(x => x.WareHouseCode).IsUnicode(false);
            Property(x => x.Address1).IsUnicode(false);
            Property(x => x.Address2).IsUnicode(false);
            Property(x => x.Address3).IsUnicode(false);
            Property(x => x.Town).IsUnicode(false);
            Property(x => x.County).IsUnicode(false);
            Property(x => x.PostCode).IsUnicode(false);            
            // CountryId has no relationship configured here, so it maps as a plain column.
            Property(x => x.CountryId);            
            Property(x => x.DateTimeStamp);
            ToTable("WareHouses");
            #endregion Table & Column Mappings

            // WareHouseId on basket and history lines is nullable (int?, and so the migration
            // Add_Warehouse_OrderLines adds it): lines written without a warehouse keep null.
            HasMany(x => x.UserOrderBasketLines).WithOptional(x => x.WareHouse).HasForeignKey(x => x.WareHouseId);
            HasMany(x => x.UserOrderHistoryLines).WithOptional(x => x.WareHouse).HasForeignKey(x => x.WareHouseId);
        }
    }
}
