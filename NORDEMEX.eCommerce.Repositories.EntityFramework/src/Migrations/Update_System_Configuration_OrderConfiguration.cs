/*
 * Sets the OrderConfiguration row's second value to 'false' and rewrites its Notes to list two
 * settings, Credit Card Payment Amount and Display Vat.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_System_Configuration_OrderConfiguration : DbMigration
    {
        public override void Up()
        {
            // Every row of that type is updated, and column 1 keeps its value. If no such row
            // exists, nothing changes.
            Sql(@"UPDATE System_Configuration SET   
                    SystemConfigColumn2='false',
                    Notes='1 - Credit Card Payment Amount to be based Supply Quantity (True/False) 
2 - Display Vat (True/False)'
                    WHERE SystemConfigType ='OrderConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
