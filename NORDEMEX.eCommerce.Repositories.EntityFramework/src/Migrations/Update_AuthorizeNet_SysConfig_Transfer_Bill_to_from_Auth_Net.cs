/*
 * Sets column 4 of the AuthorizeNetPayment setting to 'true' and rewrites its Notes to describe
 * four columns.
 */
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Update_AuthorizeNet_SysConfig_Transfer_Bill_to_from_Auth_Net : DbMigration
    {
        public override void Up()
        {
            // This runs only while column 4 is empty or NULL, so a value already set, including
            // 'false', is kept. CHAR(13) puts each Notes entry on its own line.
            Sql(@"If Exists (Select * from System_Configuration where SystemConfigType = 'AuthorizeNetPayment' and (SystemConfigColumn4 = '' OR SystemConfigColumn4 is null ))
                    BEGIN
                    Update System_Configuration set SystemConfigColumn4 = 'true', 
                    Notes = '1-APILOGINID,'+CHAR(13)+'2-TRANSACTIONKEY,'+CHAR(13)+'3-Mode(Test/Live),'+CHAR(13)+'4-Transfer Bill-to from Authorize.net(true/false)'
                    where SystemConfigType = 'AuthorizeNetPayment'
                    End");
        }
        
        public override void Down()
        {
        }
    }
}
