namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_Customer_PartNumber : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_Customer_PartNumber));

        public override void Up()
        {
            Sql(@"IF (NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES 
			                WHERE TABLE_SCHEMA = 'dbo' 
			                AND  TABLE_NAME = 'Customer_PartNumber'))
                BEGIN
                     CREATE TABLE [dbo].[Customer_PartNumber](
	                    CustomerPartNumberId INT IDENTITY(1,1) NOT NULL,
                        [AccountId] INT NOT NULL,
	                    [ProductDetailId] INT NOT NULL,
                        [CustomerPartNo] nvarchar(100),
                        [DateTimeStamp] DateTime
                        CONSTRAINT [PK_CustomerPartNumber] PRIMARY KEY ([CustomerPartNumberId] ASC))
                END");

            Sql(@"ALTER TABLE [dbo].[Customer_PartNumber]  
                  WITH CHECK ADD CONSTRAINT [FK_Customer_PartNumber_Accounts] FOREIGN KEY([AccountId])
                  REFERENCES [dbo].[Accounts] ([AccountId])");

            Sql(@"ALTER TABLE [dbo].[Customer_PartNumber]  
                  WITH CHECK ADD CONSTRAINT [FK_Customer_PartNumber_ProductDetailId] FOREIGN KEY([ProductDetailId])
                  REFERENCES [dbo].[Product_Detail] ([ProductDetailId])");

            Sql(@"CREATE FULLTEXT INDEX ON [dbo].[Customer_PartNumber]
                (
                    [CustomerPartNo] LANGUAGE 1033
                ) 
                KEY INDEX PK_CustomerPartNumber ON FC_Product_Search
                WITH
                    CHANGE_TRACKING = AUTO,
                    STOPLIST= NORDEMEX_Stoplist
                ;
            ", true);

            Sql(@"IF NOT EXISTS(SELECT 1 FROM System_Configuration where SystemConfigType = 'CustomerOrderTemplates' AND MainCategory = 'System' AND SubCategory = 'Basic Settings')
                BEGIN
                INSERT INTO System_Configuration (
	                MainCategory,
	                SubCategory,
	                SystemConfigType,
                    RoleId,
                    ReleaseVersion,
                    SetupOnSite,
	                SystemConfigColumn1,
	                SystemConfigColumn2,
                    SystemConfigColumn3,
	                Notes,
	                DateTimeStamp)
                VALUES (
	                'System',
	                'Configuration',
	                'CustomerOrderTemplates',
                    (Select top 1 RoleId from aspnet_Roles where RoleName='Administrator'),
                    '6.6.0',
                     '0',
	                'false',
	                'false',
					'false',
                    '1 - Search in Order Templates (true/false)' + CHAR(13) + '2 - Fast Order - Populate Order Templates (true/false)'+ CHAR(13) + '3 - Telesales/FieldSales - Populate Order Templates (true/false)',
	                GETDATE())
                END");
        }

        public override void Down()
        {
        }

        string IMigrationMetadata.Id
        {
            get { return "202101011200125_Add_Customer_PartNumber"; }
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
