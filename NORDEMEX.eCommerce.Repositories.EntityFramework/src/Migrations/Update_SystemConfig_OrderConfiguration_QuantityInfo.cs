namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Update_SystemConfig_OrderConfiguration_QuantityInfo : DbMigration
    {
        public override void Up()
        {
            Sql(@"UPDATE System_Configuration SET
	              SystemConfigColumn4 = 'false',
	              DateTimeStamp = GETDATE(),
	              ReleaseVersion = '6.6.0',
	              SetupOnSite = 0,
	              Notes = '1 - Credit Card Payment Amount to be based Supply Quantity (True/False)' + CHAR(13) + '2 - Display Vat (True/False)' + CHAR(13) + '3 - Display Product Information (Values: ProductDetailCode, ProductDetailName, Both (For both - Product:ProductDetailCode - ProductDetailName) 4 - Display Live Stock Information (True/False))' 
                  WHERE SystemConfigType = 'OrderConfiguration'");
        }
        
        public override void Down()
        {
        }
    }
}
