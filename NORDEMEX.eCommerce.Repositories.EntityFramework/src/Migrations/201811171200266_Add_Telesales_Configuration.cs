namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Telesales_Configuration : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'TeleSalesConfiguration')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Tele Sales',
                N'Configuration', 
                N'TeleSalesConfiguration',
                N'1=Item code of cancelled order line (amend order)' ,
                N'CANCELLED-LINE',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");

            Sql(@"UPDATE System_Configuration 
                  SET SystemConfigColumn1='CANCELLED-LINE', SystemConfigColumn2 ='',
                  Notes='1=Item code of cancelled order line (amend order)'
                  Where SystemConfigType='TeleSalesConfiguration'");

            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'LicencedFieldSales')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Field Sales',
                N'Configuration', 
                N'LicencedFieldSales',
                N'1=Field Sales Max.Users ' ,
                N'5',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");

            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'LicencedTeleSales')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'Tele Sales',
                N'Configuration', 
                N'LicencedTeleSales',
                N'1=Tele Sales Max.Users ' ,
                N'5',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201811171200266_Add_Telesales_Configuration"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Add_Telesales_Configuration));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Move_SysConfig_OrderSetting_To_ERP_System_Setup : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"If Exists (Select * from System_Configuration where SystemConfigType = 'AdditionalCharges')
                BEGIN
	                Update System_Configuration set MainCategory ='ERP System Setup',
                    DateTimeStamp=GETDATE()	                
					where SystemConfigType='AdditionalCharges'
                END");

            Sql(@"If Exists (Select * from System_Configuration where SystemConfigType = 'APIOrderPrefix')
                BEGIN
	                Update System_Configuration set MainCategory ='ERP System Setup',
                    DateTimeStamp=GETDATE()	                
					where SystemConfigType='APIOrderPrefix'
                END");

            Sql(@"If Exists (Select * from System_Configuration where SystemConfigType = 'OrderRetryTransferCount')
                BEGIN
	                Update System_Configuration set MainCategory ='ERP System Setup',
                    DateTimeStamp=GETDATE()	                
					where SystemConfigType='OrderRetryTransferCount'
                END");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201810311200265_Move_SysConfig_OrderSetting_To_ERP_System_Setup"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Move_SysConfig_OrderSetting_To_ERP_System_Setup));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_SystemConfiguration_AuthorizeNet_Add_Surcharge_ValueOrpercentage : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"If Exists (Select * from System_Configuration where SystemConfigType = 'AuthorizeNetPayment' and (SystemConfigColumn6 is null OR SystemConfigColumn6 = ''))
                BEGIN
	                Update System_Configuration set SystemConfigColumn6 ='0',
	                Notes ='1 - APILOGINID, 2 - TRANSACTIONKEY, 3 - Mode(Test/Live), 4 - Transfer Bill-to from Authorize.net(true/false), 5 - Minimum Surcharge, 6 - Surcharge in percentage(%)'
					where SystemConfigType='AuthorizeNetPayment'
                END");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201810261200263_Update_SystemConfiguration_AuthorizeNet_Add_Surcharge_ValueOrpercentage"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Update_SystemConfiguration_AuthorizeNet_Add_Surcharge_ValueOrpercentage));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_System_Configuration_ExportOrderFields : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"IF Not EXISTS(SELECT 1 FROM System_Configuration
              WHERE SystemConfigType = N'Export Sales Order Fields')
                BEGIN
                INSERT[dbo].[System_Configuration]
                ([MainCategory], 
                [SubCategory], 
                [SystemConfigType], 
                [Notes],
                [SystemConfigColumn1],
                [SystemConfigColumn2], 
                [SystemConfigColumn3], 
                [SystemConfigColumn4],
                [SystemConfigColumn5], 
                [SystemConfigColumn6], 
                [SystemConfigColumn7], 
                [SystemConfigColumn8], 
                [SystemConfigColumn9],
                [SystemConfigColumn10], 
                [SystemConfigColumn11],
                [SystemConfigColumn12],
                [SystemConfigColumn13], 
                [SystemConfigColumn14],
                [DateTimeStamp],
                [RoleId]) 
                  VALUES(
                N'ERP System Setup', 
                N'SAP B1 Integration',
                N'Export Sales Order Fields',
                N'1 - Service Description in Comments (True/False)
2 - Delivery Contact Name in Comments (True/False)
3 - Delivery Name in Comments (True/False)
4 - Delivery Telephone Number in Comments (True/False)
5 - Delivery Instructions in Comments (True/False)
',
                N'false', 
                N'false', 
                N'false', 
                N'false', 
                N'false',
                N'', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Consultant')) 
                END");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201811011200265_Add_System_Configuration_ExportOrderFields"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Add_System_Configuration_ExportOrderFields));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_WebContentArea_Zero_to_One : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Update WebContent set Area = 1 where Area = 0");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201810291200264_Update_WebContentArea_Zero_to_One"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Update_WebContentArea_Zero_to_One));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Update_ChannelUnity_SystemConfiguration : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Update System_Configuration
                  SET SystemConfigColumn13 = 'true',
                  NOTES = 'Please add configuration values like below : 
                  SystemConfigColumn1 = Merchant Name
                  SystemConfigColumn2 = User Name
                  SystemConfigColumn3 = Password
                  SystemConfigColumn4 = API Key
                  SystemConfigColumn5 = Website URL
                  SystemConfigColumn6 = Store Name
                  SystemConfigColumn7 = Amazon VisibiltyId
                  SystemConfigColumn8 = Ebay VisibilityId
                  SystemConfigColumn9 = DeliveryChargeId
                  SystemConfigColumn10 = Amazon SubscriptionId
                  SystemConfigColumn11 = Ebay SubscriptionId
                  SystemConfigColumn12 = StockValue
                  SystemConfigColumn13 = Use prices from Channel Unity (true/false)'
                  WHERE SystemConfigType='ChannelUnity'");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201811191200249_Update_ChannelUnity_SystemConfiguration"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Update_ChannelUnity_SystemConfiguration));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_System_Configuration_ERPSalesMonthOfHistory : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert into System_Configuration (SystemConfigType, MainCategory, SubCategory, RoleId, SystemConfigColumn1,SystemConfigColumn2, SystemConfigColumn3,SystemConfigColumn4,DateTimeStamp,Notes)
                    values('ERPSalesMonthOfHistory','Order Settings','Configuration',(Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),'12','12','12','24',GETDATE(),
                    '1 - GetSalesOrderHeader Months,'+CHAR(13)+ '2 - GetSalesTransactions Months'+CHAR(13)+'3 - GetSpecialSalesAnalysis by Custom Product Attribute Months'+CHAR(13)+ 'GetSpecialSalesAnalysis Sales Report by Month 24')");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201811281200267_Add_System_Configuration_ERPSalesMonthOfHistory"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Add_System_Configuration_ERPSalesMonthOfHistory));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Service_Configuration_Add_ImportPriceListV4 : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  Values
                  ('SapB1','ImportPriceListV4',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201812281200269_Service_Configuration_Add_ImportPriceListV4"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Service_Configuration_Add_ImportPriceListV4));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Service_Configuration_Add_UpdateProductPriceB2CUsers : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"Insert Into Service_Configuration (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,
                  UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes,Flag,Alert)
                  Values
                  ('NORDEMEXTasks','UpdateProductPriceB2CUsers',0,14,GETDATE(),1,GETDATE(),1,0,'I',0)");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201812041200268_Service_Configuration_Add_UpdateProductPriceB2CUsers"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(Service_Configuration_Add_UpdateProductPriceB2CUsers));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_Customer_Type_N_A : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"IF not exists (select * from Customer_Type where Code='N/A') 
                  BEGIN
                  Insert into Customer_Type (Code,Description,DateTimeStamp,PromotionGroup,HomePageFeaturePanel1,
                  HomePageFeaturePanel2,HomePageFeaturePanel3,GroupType)
                  Values ('N/A','N/A',GETDATE(),0,1,1,1,'VisibilityGroup')
                  END");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201812181200263_AddRow_Customer_Type_N_A"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddRow_Customer_Type_N_A));
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class AddRow_Sys_Config_FreeTextSearch_Enable : DbMigration, IMigrationMetadata
    {
        public override void Up()
        {
            Sql(@"IF Not Exists (Select * from System_Configuration where SystemConfigType ='FullTextSearch')
                    BEGIN
	                    Insert into System_Configuration (MainCategory, SubCategory, RoleId,SystemConfigType,SystemConfigColumn1,DateTimeStamp,Notes)
	                    Values
	                    ('System','Search',(Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),'FullTextSearch','true',GETDATE(),'1-Enable Full Text Search (true/false)')
                    END");
        }
        
        public override void Down()
        {
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201812211200264_AddRow_Sys_Config_FreeTextSearch_Enable"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(AddRow_Sys_Config_FreeTextSearch_Enable));
    }
}
