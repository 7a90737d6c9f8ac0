namespace NORDEMEX.eCommerce.Repositories.EntityFramework.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.0-30225")]
    public sealed class Add_SystemConfiguration_CustomOrderType : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Add_SystemConfiguration_CustomOrderType));
        
        public override void Up()
        {
            Sql(@"INSERT[dbo].[System_Configuration]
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
                N'BackOfficeOrderType',
                N'1 - Ecommerce,
2 - Field Sales,
3 - Tele Sales,
4 - Amazon,
5 - Ebay,
6 - ERP Order (API order)
',
                N'0', 
                N'0', 
                N'0', 
                N'0', 
                N'0',
                N'0', 
                N'',
                N'',
                N'', 
                N'',
                N'', 
                N'', 
                N'',
                N'',
                GETDATE(),
                (SELECT RoleId from aspnet_Roles where rolename = 'Administrator')) 

                UPDATE System_Configuration SET
	                    SystemConfigColumn1= (SELECT BOOrderTypeId FROM ECommerce_Control),
	                    SystemConfigColumn2= (SELECT BOOrderTypeId FROM ECommerce_Control),
	                    SystemConfigColumn3= (SELECT BOOrderTypeId FROM ECommerce_Control),
	                    SystemConfigColumn4= (SELECT BOOrderTypeId FROM ECommerce_Control),
	                    SystemConfigColumn5= (SELECT BOOrderTypeId FROM ECommerce_Control),
	                    SystemConfigColumn6= (SELECT BOOrderTypeId FROM ECommerce_Control)
	                    WHERE MainCategory='ERP System Setup' and SubCategory = 'SAP B1 Integration' and SystemConfigType='BackOfficeOrderType'
                GO");

            Sql(@"IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS where COLUMN_NAME = 'BOOrderTypeId' and TABLE_NAME = 'ECommerce_Control')
					ALTER TABLE ECommerce_Control DROP COLUMN BOOrderTypeId						
				GO");
        }

        public override void Down()
        {
        }
        
        string IMigrationMetadata.Id
        {
            get { return "201905221200075_Add_SystemConfiguration_CustomOrderType"; }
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
