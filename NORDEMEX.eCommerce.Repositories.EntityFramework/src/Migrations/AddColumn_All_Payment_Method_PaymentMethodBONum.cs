/*
 * Adds a nullable PaymentMethodBONum column of up to 100 characters to dbo.All_Payment_Methods;
 * existing rows keep NULL there because no update follows.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class AddColumn_All_Payment_Method_PaymentMethodBONum : DbMigration
    {
        public override void Up()
        {
            Sql("ALTER TABLE dbo.All_Payment_Methods ADD PaymentMethodBONum NVARCHAR(100)");
            
        }
        
        public override void Down()
        {
        }
    }
}
