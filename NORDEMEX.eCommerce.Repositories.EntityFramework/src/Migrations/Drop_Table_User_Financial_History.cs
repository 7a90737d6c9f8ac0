namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Drop_Table_User_Financial_History : DbMigration
    {
        public override void Up()
        {
            Sql(@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
                    WHERE TABLE_NAME = N'User_Financial_History_Drilldown_Details')
                BEGIN
                  Drop table User_Financial_History_Drilldown_Details
                END");
            Sql(@"IF EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
           WHERE TABLE_NAME = N'User_Financial_History_Transactions')
            BEGIN
              Drop table User_Financial_History_Transactions
            END");

        }
        
        public override void Down()
        {
            
        }
    }
}
