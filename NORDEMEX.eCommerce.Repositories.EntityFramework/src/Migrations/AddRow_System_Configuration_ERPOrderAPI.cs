/*
 * Seeds one ERPOrderAPI row in System_Configuration that holds the ERP order connection settings.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddRow_System_Configuration_ERPOrderAPI : DbMigration
    {
        public override void Up()
        {
            // Notes records that Column1 holds the website URL and Column2 the password.
            // DateTimeStamp takes the server's current time.
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,Notes,DateTimeStamp)
                Values
                ('ERPOrderAPI','http://erp-demo.example/','ERPpassword','1-WebSite URL,2-Password',GETDATE())");
        }
        
        public override void Down()
        {
        }
    }
}
