/*
 * Inserts the OrderEmailConfirmation row into System_Configuration with 'receipt of payment' in
 * its first column, timestamped by the server clock.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class AddRow_SystemConfiguration_OrderEmailConfirmation : DbMigration
    {
        public override void Up()
        {
            // The Notes text records 'creation of order' as the other value that column can take.
            Sql(@"Insert into System_Configuration (SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes) Values
                ('OrderEmailConfirmation','receipt of payment',GETDATE(),'1 = receipt of payment / creation of order')");
        }
        
        public override void Down()
        {
        }
    }
}
