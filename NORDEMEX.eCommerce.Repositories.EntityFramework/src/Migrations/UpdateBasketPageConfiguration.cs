namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class UpdateBasketPageConfiguration : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateBasketPageConfiguration));

        public override void Up()
        {
            Sql(@"IF EXISTS(SELECT 1 FROM System_Configuration WHERE SystemConfigType = 'BasketPage')
                BEGIN
                UPDATE System_Configuration SET 
	                SystemConfigColumn11 = 'AddressLine1',
	                ReleaseVersion = '6.5.0_DEV',
	                SetupOnSite = 0,
	                Notes = '1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false)  8 - DisplayFutureStockDetails (true/false) 9-Display You May Also Like Products (true/false) 10-Display Recently View Product (true/false) 11 - DisplayEstimatedDeliveryAddressLine (AddressLine1/AddressLine2/AddressLine3)',
	                DateTimeStamp = GETDATE()
                WHERE SystemConfigType = 'BasketPage'
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202101131200127_UpdateBasketPageConfiguration"; }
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
