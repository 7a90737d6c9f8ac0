/*
 * Seeds the UKReviews row of System_Configuration with review display switched on ('true') and the
 * store name in the second column, matching the layout recorded in Notes.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_System_Configuration_Reviews : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert Into System_Configuration 
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,DateTimeStamp,Notes)
                Values
                ('UKReviews','true','example-store',GETDATE(),
                '1-Display Reviews, 2-Store Name')");
        }
        
        public override void Down()
        {
        }
    }
}
