/*
 * Adds a nullable PaymentGatewayProfileID string column to the Users table when this migration is
 * applied.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddColumnUsersAuthoriseNetCustomerProfileId : DbMigration
    {
        public override void Up()
        {
            // The column holds at most 50 characters.
            AddColumn("Users", "PaymentGatewayProfileID", c => c.String(maxLength: 50));
        }
        
        public override void Down()
        {
        }
    }
}
