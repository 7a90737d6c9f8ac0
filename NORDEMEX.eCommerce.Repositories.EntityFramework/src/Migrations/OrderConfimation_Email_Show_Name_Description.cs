/*
 * Inserts the OrderEmailShowNameDescription row into System_Configuration with 'ProductName' in
 * its first column; the Notes text lists ProductName, ProductDescription and Both as that column's
 * choices.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class OrderConfimation_Email_Show_Name_Description : DbMigration
    {
        public override void Up()
        {
            Sql(@"Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes) Values
                ('OrderEmailShowNameDescription','ProductName',GETDATE(),'1=PoductName, ProductDescription, Both')");
        }
        
        public override void Down()
        {
        }
    }
}
