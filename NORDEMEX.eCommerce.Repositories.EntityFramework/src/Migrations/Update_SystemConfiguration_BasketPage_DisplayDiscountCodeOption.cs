namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Update_SystemConfiguration_BasketPage_DisplayDiscountCodeOption : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Update_SystemConfiguration_BasketPage_DisplayDiscountCodeOption));

        public override void Up()
        {
            Sql(@"UPDATE System_Configuration set 
		                SystemConfigColumn6='true', 
		                Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)'+CHAR(13)+
		                '2 - DisplaySaveOrderButton (true/false)'+CHAR(13)+
		                '3 - DisplayEstimatedDeliveryOption (true/false)'+CHAR(13)+
		                '4 - DisplayCustomStockLabel(true/false)'+CHAR(13)+
		                '5 - DisplayCancelOrderButton (true/false)'+CHAR(13)+
		                '6 - DisplayDiscountCodeOption (true/false)'+CHAR(13),
		                DateTimeStamp = GETDATE()
                WHERE MainCategory='Page Settings' AND 
                SubCategory='Basket Page' AND 
                SystemConfigType='BasketPage'");
        }
        
        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "201808301200052_Update_SystemConfiguration_BasketPage_DisplayDiscountCodeOption"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
