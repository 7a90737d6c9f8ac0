/*
 * Adds a nullable StoreCreditAmount decimal column to the order history header table.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Column_Order_History_StoreCreditAmount : DbMigration
    {
        public override void Up()
        {
            // With precision 28 and scale 2, values keep two decimal places. Existing rows get
            // NULL.
            AddColumn("dbo.User_Order_History_Header_Details", "StoreCreditAmount", c => c.Decimal(nullable: true, precision: 28, scale: 2)); 
        }
        
        public override void Down()
        {
        }
    }
}
