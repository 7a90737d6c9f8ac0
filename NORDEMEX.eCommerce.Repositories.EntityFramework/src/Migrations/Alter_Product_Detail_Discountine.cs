namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Alter_Product_Detail_Discountine : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Alter_Product_Detail_Discountine));

        public override void Up()
        {
            Sql(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'Discontinued' AND Object_ID = Object_ID(N'dbo.Product_Detail'))
                BEGIN
                    ALTER TABLE Product_Detail ADD Discontinued VARCHAR(1) NULL
                END");
            Sql("UPDATE Product_Detail SET Discontinued = 'N'");

            Sql(@"
                Update System_Configuration 
                SET 
                SystemConfigColumn8 = SystemConfigColumn9,
                SystemConfigColumn9 = SystemConfigColumn10,
                SystemConfigColumn10 = SystemConfigColumn11,
                SystemConfigColumn11 = NULL,
                Notes='1 - DisplayTotalItemsOrQuantity (TotalItems/TotalQuantity)  2 - DisplaySaveOrderButton (true/false)  3 - DisplayEstimatedDeliveryOption (true/false)  4 - DisplayCustomStockLabel(true/false)  5 - DisplayCancelOrderButton (true/false)  6 - DisplayDiscountCodeOption (true/false)  7 - DisplayLowStockMessage (true/false) 8-Display You May Also Like Products (true/false) 9-Display Recently View Product (true/false) 10 - DisplayEstimatedDeliveryAddressLine (AddressLine1/AddressLine2/AddressLine3)'
                where SystemConfigType = 'BasketPage'
                ");

            Sql(@"
                Update System_Configuration 
                SET 
                SystemConfigColumn4 = 'false',
                SystemConfigColumn5 = 'false',
				ReleaseVersion = '6.5.0',
				SetupOnSite = 0,
                Notes='1 -  StockValidation (true/false) 2 - StockLevelQtyBreak 3 - StockLevelPercentage 4 - DisplayFutureStockDetails (true/false) 5 - FutureDisplayDate (true/false)'
                where SystemConfigType = 'StockSettings'
                ");

            Sql(@"IF NOT EXISTS (SELECT 1 FROM Service_Configuration WHERE ServiceName = 'SendDiscountinuedItemEmail')
                BEGIN
	                INSERT INTO Service_Configuration (
		                ServiceType,
		                ServiceName,
		                Enabled,
		                PurgeNoOfDays,
		                DateTimeStamp,
		                UpdateDateTimeOnFailure,
		                LatestServiceUpdateDateTimeStamp,
		                LoggingEnabled,
		                IntervalMinutes,
		                Flag,
		                Alert,
		                FetchRecordsByTypeFlag)
                VALUES
	                ('NORDEMEXTasks','SendDiscountinuedItemEmail',0,14,GETDATE(),1,GETDATE(),1,0,'I',0,'D')
                END");

            Sql(@"
            INSERT  [dbo].[WebContent]
        ( [ContentType] ,
          [Area] ,
          [ItemId] ,
          [Content] ,
          [Active] ,
          [BranchNumber] ,
          [ItemDescription] ,
          [ItemType] ,
          [SortOrder] ,
          [DocumentName] ,
          [CustomerTypeId] ,
          [PageAccess] ,
          [MediaId] ,
          [PageURL]
        )
VALUES  ( 25 ,
          1 ,
          0 ,
          N'<p>      Dear @CompanyName,      <br />      <br />      The below items are discountinued and have no stock. Please set to InActive in SAP.      <br />      @ProductDetailCodes <br />      Regards,      <br />      @FooterCompany      <br />      @FooterNumber      <br />      Sales Email Address : @FooterEmail  </p>' ,
          1 ,
          1 ,
          'Discontinued Item Notification' ,
          NULL ,
          0 ,
          N'Discontinued Item Notification' ,
          0 ,
          N'All' ,
          NULL ,
          NULL
        )");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202101081200125_Alter_Product_Detail_Discountinued"; }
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
