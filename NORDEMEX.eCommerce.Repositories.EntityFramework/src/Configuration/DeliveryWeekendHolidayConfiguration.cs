/*
 * Maps DeliveryWeekendHoliday rows, each a holiday date plus one flag per weekday, to the
 * DeliveryWeekendHoliday table in the dbo schema.
 */
using System.Data.Entity.ModelConfiguration;
using NORDEMEX.eCommerce.Domain.Entities;

namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Configuration
{
    public class DeliveryWeekendHolidayConfiguration : EntityTypeConfiguration<DeliveryWeekendHoliday>
    {
        public DeliveryWeekendHolidayConfiguration()
        {
            // Primary Key
            HasKey(x => x.Id);

            // Table & Column Mappings
            Property(x => x.Id).HasColumnName("DeliveryHolidayId");
            Property(x => x.HolidayDate);
            // Seven flag columns, Sunday through Saturday. Each is mapped by convention with no
            // extra settings.
            Property(x => x.SunFlag);
            Property(x => x.MonFlag);
            Property(x => x.TueFlag);
            Property(x => x.WedFlag);
            Property(x => x.ThuFlag);
            Property(x => x.FriFlag);
            Property(x => x.SatFlag);
            Property(x => x.DateTimeStamp);

            // Entity Framework splits "dbo.DeliveryWeekendHoliday" at the dot into schema dbo and
            // table DeliveryWeekendHoliday.
            ToTable("dbo.DeliveryWeekendHoliday");
        }
    }
}
