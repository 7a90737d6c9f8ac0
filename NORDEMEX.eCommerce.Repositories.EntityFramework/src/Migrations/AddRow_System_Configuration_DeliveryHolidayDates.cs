/*
 * Inserts a DeliveryHolidayDates row whose column 1 is a list of YYYY-MM-DD dates separated by a
 * comma and a space, seeded with three dates. Down is empty.
 */
using System.Data.Entity.Migrations;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public partial class AddRow_System_Configuration_DeliveryHolidayDates : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into System_Configuration(SystemConfigType,SystemConfigColumn1,Notes,DateTimeStamp)
                Values ('DeliveryHolidayDates','2017-08-01, 2017-08-15, 2017-09-21','1 = Add date on this format(YYYY-MM-DD)',GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}
