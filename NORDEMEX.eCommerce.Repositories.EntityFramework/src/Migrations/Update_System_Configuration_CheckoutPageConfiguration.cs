/*
 * Sets SystemConfigColumn3 to 'false' and replaces the notes on every CheckoutPageConfiguration
 * row. The new notes describe three options: a mandatory order reference, a hidden delivery date
 * and a hidden delivery option.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_System_Configuration_CheckoutPageConfiguration : DbMigration
    {
        public override void Up()
        {
            Sql(@"Update System_Configuration set SystemConfigColumn3 = 'false', Notes ='1. Checkout CustomerOrderRef Mandatory  (true/false) 2. Hide delivery date (true/false), 3. Hide Delivery Option (true/false)'
		        where SystemConfigType ='CheckoutPageConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
