/*
 * Maps OrderSeries to Order_Series and links each series to many basket headers and order history
 * headers through their SeriesId.
 */
using NORDEMEX.eCommerce.Domain.Entities;
using System.Data.Entity.ModelConfiguration;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class OrderSeriesConfiguration : EntityTypeConfiguration<OrderSeries>
    {
        public OrderSeriesConfiguration()
        {
            #region Table & Column Mappings

            HasKey(x => x.Id);
            Property(x => x.Id).HasColumnName("SeriesId");
            Property(x => x.OrderType);
            // IsUnicode(false) makes these string columns non-Unicode, so on SQL Server they are
            // varchar rather than nvarchar.
            Property(x => x.SeriesNumber).IsUnicode(false);
            Property(x => x.Description).IsUnicode(false);
            Property(x => x.DateTimeStamp);
            ToTable("Order_Series");

            #endregion Table & Column Mappings
            // WithRequired makes SeriesId a non-null foreign key, so a header cannot be saved
            // without pointing to an existing series.
            HasMany(x => x.UserOrderBasketHeaderDetails).WithRequired(x => x.OrderSeries).HasForeignKey(x => x.SeriesId);
            HasMany(x => x.UserOrderHistoryHeaderDetails).WithRequired(x => x.OrderSeries).HasForeignKey(x => x.SeriesId);
        }
    }
}
