/*
 * Adds optional contact columns: Telephone2 and Mobile on Users, each up to 20 characters, and
 * Website on Accounts.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Add_Columns_UsersAndAccountTable : DbMigration
    {
        public override void Up()
        {
            AddColumn("Users", "Telephone2", c => c.String(maxLength: 20));
            AddColumn("Users", "Mobile", c => c.String(maxLength: 20));
            // With no maxLength given, Website takes the provider's default unbounded string type
            // instead of a sized one.
            AddColumn("Accounts", "Website", c => c.String());
        }
        
        public override void Down()
        {
        }
    }
}
