/*
 * Deletes four System_Configuration settings by SystemConfigType.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Delete_Unused_Rows_System_Configuration : DbMigration
    {
        public override void Up()
        {
            // Types that are not present are simply not matched, so a rerun removes nothing.
            Sql(@"DELETE FROM System_Configuration WHERE SystemConfigType IN ('AlertEmail','ClearProductCacheURL',
			        'DeliveryHolidayDates','ThirdWaveCreditCardSystemInUse')");
        }
        
        public override void Down()
        {
        }
    }
}
