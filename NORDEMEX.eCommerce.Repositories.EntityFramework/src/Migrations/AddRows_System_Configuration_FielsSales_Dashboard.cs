/*
 * Seeds four FieldSalesDashboard rows in System_Configuration, each pairing a dashboard slot name
 * (FieldSalesDash1 to FieldSalesDash4) in column 1 with an order status number in column 2 and its
 * description in column 3, as the Notes text spells out; DateTimeStamp comes from the server's
 * GETDATE().
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRows_System_Configuration_FielsSales_Dashboard : DbMigration
    {
        public override void Up()
        {
            // These are plain inserts with no existence check, so a row that is already present is
            // added again rather than skipped.
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash1','5','Awaiting Despatch',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=5, 3-Description=Awaiting Despatch')");
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash2','8','Invoiced',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=8, 3-Description=Invoiced')");
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash3','4','Back Ordered',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=4, 3-Description=Back Ordered')");
            Sql(@"Insert Into System_Configuration
                (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp,Notes)
                Values ('FieldSalesDashboard','FieldSalesDash4','2','Credit Stopped',GETDATE(),'1-FieldSalesDash1, 2-OrderStatus=2, 3-Description=Credit Stopped')");
        }
        
        /// <summary>
        /// Down runs no statements, so reverting this migration leaves the four rows in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
