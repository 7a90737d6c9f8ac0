/*
 * Gives the AuthorizeNetPayment setting a fifth column, Surcharge, starting at '0', and extends
 * its Notes to list it.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_SystemConfiguration_AuthorizeNet_Add_Surcharge : DbMigration
    {
        public override void Up()
        {
            // This only runs while column 5 is NULL or empty, so an existing surcharge survives a
            // rerun. This Notes value is a single comma-separated line with no CHAR(13) breaks.
            Sql(@"if Exists (Select * from System_Configuration where SystemConfigType ='AuthorizeNetPayment' and 
                    (SystemConfigColumn5 is null OR SystemConfigColumn5 = ''))
                    BEGIN
	                    update System_Configuration set SystemConfigColumn5 = '0', Notes='1-APILOGINID, 2-TRANSACTIONKEY, 3-Mode(Test/Live), 4-Transfer Bill-to from Authorize.net(true/false), 5-Surcharge'	
	                     where SystemConfigType ='AuthorizeNetPayment' 
                    END");
        }
        
        public override void Down()
        {
        }
    }
}
