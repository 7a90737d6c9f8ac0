/*
 * Seeds a CustomerOrderReference configuration row setting Checkout_CustomerOrderRef_Mandatory to
 * 'Yes', with an empty third column.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SystemConfiguration_CustomerOrderReference : DbMigration
    {
        public override void Up()
        {
            // Nothing checks for an existing row, so rerunning the script inserts a duplicate.
            Sql(@"Insert Into System_Configuration (SystemConfigType,SystemConfigColumn1,SystemConfigColumn2,SystemConfigColumn3,DateTimeStamp)
                  Values
                  ('CustomerOrderReference','Checkout_CustomerOrderRef_Mandatory','Yes','',GetDate())");
        }
        
        public override void Down()
        {
        }
    }
}
