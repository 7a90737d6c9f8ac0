namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed partial class Add_Rows_For_Customer_Product_Price : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Rows_For_Customer_Product_Price));
        
        string IMigrationMetadata.Id
        {
            get { return "201806251200257_Add_Rows_For_Customer_Product_Price"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            Sql(@"INSERT INTO System_Configuration (
                    MainCategory,
					SubCategory,
                    SystemConfigType,
                    SystemConfigColumn1,
					SystemConfigColumn2,
                    Notes,
                    DateTimeStamp,
                    RoleId)
                VALUES('Pricing and Promotions Settings',
					   'Configuration',
                       'CreatePriceConfiguration',
                       'Setting up prices for your account',
                       '10',
                       N'1 = Progress bar text, 2 = No of days to purge customer price records if they did not used system',
                       GETDATE(),
                       (Select RoleId from aspnet_Roles where rolename='Administrator'))");

            Sql(@"DELETE FROM System_Configuration where SystemConfigType='ShowRetailPriceWithoutAddtoBasket'");

            Sql(@"Update System_Configuration set 
                  SystemConfigColumn1='false',
                  SystemConfigColumn2='false',
                  SystemConfigColumn3='false',
                  SystemConfigColumn4='Trade Price :',
                  SystemConfigColumn5='Sales Price :',
                  SystemConfigColumn6='false',
                  SystemConfigColumn7='RRP :',
                  SystemConfigColumn8='false',
                  SystemConfigColumn9='POR :',
                  Notes='1. Show Retail Price Without AddtoBasket (true/false)  2. Replace Zero Prices (true/false)  3. Display PriceList and Sales Price labels (true/false)  4. PriceList Price Label  5. Sales Price Label  6. Show RRP Price (true/false - applied for login/logout both)  7. RRP Price Label  8. Show POR Percentage (true/false - applied for login/logout both)  9. POR Percentage Label '
                  where 
                  MainCategory='Pricing and Promotions Settings' AND
                  SubCategory='Configuration' AND
                  SystemConfigType='PriceConfiguration'");


            Sql(@"Update System_Configuration set 
                 SystemConfigType='B2CAnonymUserAccount',
                 SystemConfigColumn2 = SystemConfigColumn3, 
                 SystemConfigColumn3 = NULL,
                 SystemConfigColumn4 = NULL,
                 Notes ='1= CurrencyCode, 2= UserId (this user must have same currency as SystemConfigColumn1)'
                 where SystemConfigType='DefaultCashAccountCode'");

            Sql(@"Update System_Configuration set SubCategory='Configuration' where SystemConfigType='B2CAnonymUserAccount'");
            Sql(@"Update Service_Configuration SET ServiceName='UpdateProductPriceB2CUsers' where ServiceName='ProductCustomerPrice'");
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  Values
                  ('NORDEMEXTasks','PurgeCustomerProductPrice',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }
    }
}
