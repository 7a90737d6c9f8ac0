using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;
    
namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    public sealed partial class AddTableMerchantApi_Configuration : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            // The timestamp prefix of this Id sets where the migration runs among the others and
            // is the key stored in the migrations history table, so changing it makes the
            // migration look unapplied.
            get { return "201512221200076_AddTableMerchantApi_Configuration"; }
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
            CreateTable(
                "dbo.MerchantApi_Configuration",
                c => new
                    {
                        ConfigurationId = c.Int(nullable: false, identity: true),
                        MerchantId = c.String(),
                        ClientId = c.String(),
                        ClientSecret = c.String(),
                        ApplicationName = c.String(),
                        EmailAddress = c.String(),
                        ProductTypeBreadcrumb = c.String(),
                        LanguageId = c.Int(nullable: false),
                        IncludeOnlyInstock = c.Boolean(nullable: false),
                        DateTimeStamp = c.DateTime(nullable: false),
                    })
                .PrimaryKey(t => t.ConfigurationId);
            
          // This seeds one configuration row. ConfigurationId is left to the identity column, so
          // it is absent from the column list.
          Sql("Insert INTO MerchantApi_Configuration\r\n            (MerchantId,ClientId,ClientSecret,ApplicationName,EmailAddress,ProductTypeBreadcrumb,LanguageId,IncludeOnlyInstock,DateTimeStamp)\r\n            VALUES ('1234567890','YOUR_GOOGLE_CLIENT_ID','YOUR_GOOGLE_CLIENT_SECRET'\r\n            ,'Shopping Merchant Center','merchant.account@mail.example',1,0,1,GETDATE())\r\n             ");
			
			 // The cursor walks every Client row in the NORDEMEX.eCommerce.Agent database and adds
			 // one MerchantCenter ClientService row per client. That database must be on the same
			 // server and writable. With no clients, no rows are added.
			 Sql("\r\n                DECLARE @clientId int\r\n\r\n                DECLARE cur CURSOR FOR SELECT Id FROM  [NORDEMEX.eCommerce.Agent].[dbo].[Client]\r\n                OPEN cur\r\n\r\n                FETCH NEXT FROM cur INTO @clientId\r\n\r\n                WHILE @@FETCH_STATUS = 0 BEGIN\r\n\r\n\t          Insert into [NORDEMEX.eCommerce.Agent].[dbo].[ClientService]\r\n              (AgentGroupId,ClientId,ServiceType,ServiceName,IntervalInSeconds,Enabled,Connection,UserName,Password) \r\n              Values\r\n              (1,@clientId,4,'MerchantCenter',120,1,'YOUR_GOOGLE_CLIENT_ID','merchant.account@mail.example','YOUR_GOOGLE_CLIENT_SECRET')\r\n\r\n                FETCH NEXT FROM cur INTO @clientId\r\n                END\r\n                CLOSE cur    \r\n                DEALLOCATE cur\r\n                ");
				
				// ServiceType is the string 'MerchantCenter' here but the number 4 in
				// ClientService above. Down deletes by these same values.
				Sql("Insert into [Service_Configuration]\r\n    (ServiceType,ServiceName,Enabled,PurgeNoOfDays,DateTimeStamp,UpdateDateTimeOnFailure,LatestServiceUpdateDateTimeStamp,LoggingEnabled,IntervalMinutes) \r\n   Values\r\n   ('MerchantCenter','UpdateProductsMerchantCenter',1,14,GETDATE(),0,GETDATE(),0,0)");
        }
        
        public override void Down()
        {
			// This deletes every ClientService row with these values, including any added after
			// Up, not only the ones Up inserted.
			Sql("Delete from [NORDEMEX.eCommerce.Agent].[dbo].[ClientService] where ServiceType=4 and ServiceName='MerchantCenter'");
			Sql("Delete from [Service_Configuration] where ServiceType='MerchantCenter' and ServiceName='UpdateProductsMerchantCenter'");
			DropTable("dbo.MerchantApi_Configuration");
        }
    }
}
