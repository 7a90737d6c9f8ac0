namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.Data.Entity.Migrations;
    
    public sealed partial class Update_SystemConfiguration_MyAccountCategory : DbMigration
    {
        public override void Up()
        {
            // The guard checks only the type, but the update also requires the category and
            // subcategory. A row of this type under another category passes the guard and is still
            // left unchanged.
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'My Account Category Display')
                BEGIN
	                UPDATE System_Configuration SET Notes = 'Data Elements Format :Show on B2C (true/false), Show on B2B(true/false)'+ CHAR(13) + 'Example : true,false' + CHAR(13) + '1 - Change User Password' + CHAR(13) + '2 - Change Billing Address' + CHAR(13) + '3 - Change Shipping Address' + CHAR(13) + '4 - Store Credits' + CHAR(13) + '5 - Saved Orders' + CHAR(13) + '6 - View My Orders' + CHAR(13) + '7 - View My Invoices' + CHAR(13) + '8 - View Orders -> Allocation Qty' + CHAR(13) + '9 - View External ERP Orders' + CHAR(13) + '10 - View Account Number' + CHAR(13) + '11 - Send Request for Address Change' + CHAR(13) + '12 - Download Product' + CHAR(13) + '13 - Download Price',
	                DateTimeStamp = GETDATE()
	                WHERE SystemConfigType = 'My Account Category Display'
	                AND MainCategory = 'Page Settings'
	                AND SubCategory = 'My Account Page'
                END");
        }
        
        public override void Down()
        {
        }
    }
}
